using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Productos;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Cifras de una composición: hojas utilizadas y fotos distintas que usa, las hojas y fotos
	/// que admite su producto y el importe del pedido.
	/// </summary>
	public sealed class SumarioComposicion
	{
		private int hojasUtilizadas;
		private int fotosUtilizadas;
		private Producto producto;
		private int fotosMinimo;
		private int fotosMaximo;
		private int fotosDisponibles;
		private int copiasSolicitadas = 1;

		public SumarioComposicion(int hojasUtilizadas, int fotosUtilizadas)
		{
			this.hojasUtilizadas = hojasUtilizadas;
			this.fotosUtilizadas = fotosUtilizadas;
		}

		internal SumarioComposicion(ComposicionAlbum composicion, int hojasUtilizadas, int fotosUtilizadas)
			: this(hojasUtilizadas, fotosUtilizadas)
		{
			producto = composicion.Producto;
			copiasSolicitadas = composicion.CopiasSolicitadas;
			RangoHojasAuto rango = composicion.DeterminarRangoHojasModoAuto();
			fotosMinimo = rango.FotosMinimo;
			fotosMaximo = rango.FotosMaximo;
			if (composicion.CatalogoImagenes != null)
			{
				fotosDisponibles = composicion.CatalogoImagenes.ObtenerArchivosSeleccionados(true, int.MaxValue, TipoOrdenacionFotos.PorCatalogId).Length;
			}
		}

		public int HojasUtilizadas
		{
			get { return hojasUtilizadas; }
		}

		public int FotosUtilizadas
		{
			get { return fotosUtilizadas; }
		}

		/// <summary>Hojas que admite el producto.</summary>
		public int HojasMinimo
		{
			get { return (producto == null) ? 0 : producto.HojasMinimo; }
		}

		public int HojasMaximo
		{
			get { return (producto == null) ? 0 : producto.HojasMaximo; }
		}

		/// <summary>Hojas que se cobran: las utilizadas, y nunca menos que el mínimo del producto.</summary>
		public int HojasFacturables
		{
			get { return (hojasUtilizadas < HojasMinimo) ? HojasMinimo : hojasUtilizadas; }
		}

		/// <summary>Fotos que piden las plantillas del álbum en el maquetado automático.</summary>
		public int FotosMinimo
		{
			get { return fotosMinimo; }
		}

		public int FotosMaximo
		{
			get { return fotosMaximo; }
		}

		/// <summary>Fotos seleccionadas del catálogo que ya se pueden usar.</summary>
		public int FotosDisponibles
		{
			get { return fotosDisponibles; }
		}

		/// <summary>Copias del pedido cuando se tomó el sumario.</summary>
		public int CopiasSolicitadas
		{
			get { return copiasSolicitadas; }
		}

		/// <summary>Importe del pedido por las copias solicitadas.</summary>
		public decimal CalcularImportePedido()
		{
			return CalcularImportePedido(copiasSolicitadas);
		}

		/// <summary>Importe del pedido: las hojas facturables por tantas copias.</summary>
		public decimal CalcularImportePedido(int copias)
		{
			return (producto == null) ? 0m : producto.ImportePedido(HojasFacturables, copias);
		}
	}
}
