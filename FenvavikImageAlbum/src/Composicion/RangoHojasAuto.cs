/*
 * Holds the limits for automatic album layout: the sheet and photo ranges, the per-sheet photo
 * range, the mean photos per sheet, the template type, the processing mode, the histogram count
 * and an express flag. Setters store values unchecked, and every number stays zero until set.
 * Duplicar gives an independent copy, and CalcularCantidadDeHojas turns a photo count into a sheet
 * count using these limits.
 */
using System;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Descripción breve de RangoHojasAuto.
	/// </summary>
	//-------------------------------------------------------------------------
	public sealed class RangoHojasAuto
	{
		//---------------------------------------------------------------------
		// Atributos
		//---------------------------------------------------------------------
		private bool esModoExpress;

		private int hojasMinimo;
		private int hojasMaximo;

		private int fotosMinimo;
		private int fotosMaximo;

		/// <summary>
		/// Of the per-sheet limits, only fotosMaximoPorHoja is read here, by the non-express sheet
		/// count.
		/// </summary>
		private int fotosMinimoPorHoja;
		private int fotosMaximoPorHoja;

		/// <summary>
		/// This field and numeroHistogramas are only stored and copied here.
		/// </summary>
		private int modoProcesado;

		private int numeroHistogramas;

		/// <summary>
		/// Used only in express mode, and only when greater than zero.
		/// </summary>
		private float mediaFotosPorHoja;

		private TipoPlantillaAlbum tipoPlantilla;

		//---------------------------------------------------------------------
		public RangoHojasAuto()
		{
		}
		//---------------------------------------------------------------------
		public RangoHojasAuto(bool esModoExpress)
		{
			this.esModoExpress=esModoExpress;
		}
		//---------------------------------------------------------------------
		public RangoHojasAuto Duplicar()
		{
			// Copies every field, esModoExpress through the constructor; a new field has to be
			// added here or copies will lose it.
			RangoHojasAuto rango=new RangoHojasAuto(esModoExpress);

			rango.hojasMinimo=hojasMinimo;
			rango.hojasMaximo=hojasMaximo;

			rango.fotosMinimo=fotosMinimo;
			rango.fotosMaximo=fotosMaximo;

			rango.fotosMinimoPorHoja=fotosMinimoPorHoja;
			rango.fotosMaximoPorHoja=fotosMaximoPorHoja;

			rango.mediaFotosPorHoja=mediaFotosPorHoja;

			rango.numeroHistogramas=numeroHistogramas;

			rango.modoProcesado=modoProcesado;

			rango.tipoPlantilla=tipoPlantilla;

			return rango;
		}
		
		//---------------------------------------------------------------------
		public int NumeroHistogramas
		{
			get{return numeroHistogramas;}
			set{numeroHistogramas=value;}
		}
		//---------------------------------------------------------------------
		public int ModoProcesado
		{
			get{return modoProcesado;}
			set{modoProcesado=value;}
		}
		//---------------------------------------------------------------------
		public int HojasMinimo
		{
			get{return hojasMinimo;}
			set{hojasMinimo=value;}
		}
		//---------------------------------------------------------------------
		public int HojasMaximo
		{
			get{return hojasMaximo;}
			set{hojasMaximo=value;}
		}
		//---------------------------------------------------------------------
		public int FotosMinimo
		{
			get{return fotosMinimo;}
			set{fotosMinimo=value;}
		}
		//---------------------------------------------------------------------
		public int FotosMaximo
		{
			get{return fotosMaximo;}
			set{fotosMaximo=value;}
		}
		//---------------------------------------------------------------------
		public int FotosMinimoPorHoja
		{
			get{return fotosMinimoPorHoja;}
			set{fotosMinimoPorHoja=value;}
		}
		//---------------------------------------------------------------------
		public int FotosMaximoPorHoja
		{
			get{return fotosMaximoPorHoja;}
			set{fotosMaximoPorHoja=value;}
		}
		//---------------------------------------------------------------------
		public float MediaFotosPorHoja
		{
			get{return mediaFotosPorHoja;}
			set{mediaFotosPorHoja=value;}
		}
		//---------------------------------------------------------------------
		public TipoPlantillaAlbum TipoPlantilla
		{
			get{return tipoPlantilla;}
			set{tipoPlantilla=value;}
		}
		//---------------------------------------------------------------------
		public bool EsModoExpress
		{
			get{return esModoExpress;}
			set{esModoExpress=value;}
		}
		//---------------------------------------------------------------------
		// Métodos
		//---------------------------------------------------------------------
		public int CalcularCantidadDeHojas(int fotosSeleccionadas)
		{
			// Express mode with a positive mean divides photos by that mean. Otherwise, fewer
			// photos than hojasMinimo give hojasMinimo, and fewer than hojasMaximo give one sheet
			// per photo. The rest use ceiling(photos / fotosMaximoPorHoja) clamped to the range.
			// Example with a range of 10 to 40 and 4 photos per sheet: 5 photos gives 10, 25 gives
			// 25 and 100 gives 25.
			float hojas;

			// Si estamos en modo express..se calcula con la media de fotos por hoja..
			// Sino..se utilizan los algoritmos que determinan cantidad minima y máxima..
			if(esModoExpress && mediaFotosPorHoja>0)
			{
				// Adding 0.5 before the cast rounds to nearest for positive values: 23 photos at a
				// mean of 4 gives 5.75+0.5=6.25, so 6 sheets.
				hojas=(0.5f+(float)fotosSeleccionadas/mediaFotosPorHoja);
				// Min is applied first, so if hojasMinimo exceeds hojasMaximo the result is
				// hojasMinimo.
				return Math.Max(hojasMinimo,Math.Min(hojasMaximo,(int)hojas));
			}
			else
			{
				// No se puede dividir en esa cantidad..pero se toma el mínimo y máximo como limítrofes
				if(fotosSeleccionadas<hojasMinimo)
					return hojasMinimo;
				
				// El valor total cabe en la hoja sin problemas..pero puede sobrar..
				if(fotosSeleccionadas<hojasMaximo)
					return fotosSeleccionadas;

				// Me fijo con cuantas hojas se aproxima..la idea es no tener hojas de más..por problem de espacio.. 
				hojas=System.Convert.ToSingle(Math.Ceiling(System.Convert.ToDouble(fotosSeleccionadas)/fotosMaximoPorHoja));

				// Ve si está dentro de los límites del rango del álbum..
				return Math.Max(hojasMinimo,Math.Min(hojasMaximo,(int)hojas));
			}
		}
	}
}
