using System;
using System.Collections;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Maquetado automático en curso: las fotos seleccionadas, cuántas hojas normales salen con
	/// ellas y qué fotos y plantilla toca a cada hoja.
	/// </summary>
	public sealed class Maquetacion
	{
		private RangoHojasAuto rangoHojas;
		private ArchivoCatalogoImagenes[] fotosSeleccionadas = new ArchivoCatalogoImagenes[0];
		private ArrayList hojas = new ArrayList();

		public Maquetacion(RangoHojasAuto rangoHojas)
		{
			if (rangoHojas == null)
			{
				throw new ArgumentNullException("rangoHojas");
			}
			this.rangoHojas = rangoHojas;
		}

		public RangoHojasAuto RangoHojas
		{
			get { return rangoHojas; }
		}

		/// <summary>Fotos a maquetar; al fijarlas se crean las hojas que salen con ellas.</summary>
		public ArchivoCatalogoImagenes[] FotosSeleccionadas
		{
			get { return fotosSeleccionadas; }
			set
			{
				fotosSeleccionadas = (value == null) ? new ArchivoCatalogoImagenes[0] : value;
				hojas.Clear();
				int cantidad = rangoHojas.CalcularCantidadDeHojas(fotosSeleccionadas.Length);
				for (int i = 0; i < cantidad; i++)
				{
					hojas.Add(new HojaMaquetacion());
				}
			}
		}

		public int CantidadFotosSeleccionadas
		{
			get { return fotosSeleccionadas.Length; }
		}

		public int CantidadHojasAlbum
		{
			get { return hojas.Count; }
		}

		public HojaMaquetacion[] Hojas
		{
			get { return (HojaMaquetacion[])hojas.ToArray(typeof(HojaMaquetacion)); }
		}

		/// <summary>Da a la hoja las siguientes cantidad fotos de la lista, a partir de indiceFoto.</summary>
		public void AsignarFotosHoja(int indiceHoja, int cantidad, ArchivoCatalogoImagenes[] fotos, ref int indiceFoto)
		{
			int disponibles = Math.Max(0, Math.Min(cantidad, fotos.Length - indiceFoto));
			ArchivoCatalogoImagenes[] fotosHoja = new ArchivoCatalogoImagenes[disponibles];
			Array.Copy(fotos, indiceFoto, fotosHoja, 0, disponibles);
			indiceFoto += disponibles;
			((HojaMaquetacion)hojas[indiceHoja]).Fotos = fotosHoja;
		}
	}

	/// <summary>
	/// Una hoja normal del maquetado automático: sus fotos, las plantillas candidatas y la elegida,
	/// y la hoja de la composición que se crea con ella.
	/// </summary>
	public sealed class HojaMaquetacion
	{
		private ArchivoCatalogoImagenes[] fotos = new ArchivoCatalogoImagenes[0];
		private ArrayList plantillas = new ArrayList();
		private PlantillaAlbum plantillaSeleccionada;
		private PaginaComposicionBase hojaComposicion;

		public ArchivoCatalogoImagenes[] Fotos
		{
			get { return fotos; }
			set { fotos = value; }
		}

		public int FotosAsignadas
		{
			get { return fotos.Length; }
		}

		/// <summary>Fotos apaisadas.</summary>
		public int FotosH
		{
			get
			{
				int cuenta = 0;
				foreach (ArchivoCatalogoImagenes foto in fotos)
				{
					if (foto.EsApaisada) cuenta++;
				}
				return cuenta;
			}
		}

		/// <summary>Fotos verticales.</summary>
		public int FotosV
		{
			get { return fotos.Length - FotosH; }
		}

		/// <summary>Orientación de cada foto en orden: cierto si es apaisada.</summary>
		public BitArray PictureMask
		{
			get
			{
				BitArray mascara = new BitArray(fotos.Length);
				for (int i = 0; i < fotos.Length; i++)
				{
					mascara[i] = fotos[i].EsApaisada;
				}
				return mascara;
			}
		}

		public PlantillaAlbum[] Plantillas
		{
			get { return (PlantillaAlbum[])plantillas.ToArray(typeof(PlantillaAlbum)); }
		}

		public void AgregarPlantillas(PlantillaAlbum[] candidatas)
		{
			plantillas.AddRange(candidatas);
		}

		public PlantillaAlbum PlantillaSeleccionada
		{
			get { return plantillaSeleccionada; }
			set { plantillaSeleccionada = value; }
		}

		public PaginaComposicionBase HojaComposicion
		{
			get { return hojaComposicion; }
			set { hojaComposicion = value; }
		}
	}
}
