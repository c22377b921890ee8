using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Productos
{
	/// <summary>
	/// Producto de álbum que el cliente compone: su código, nombre, tipo de trabajo y los
	/// límites de marcos por hoja del maquetado.
	/// </summary>
	public class Producto
	{
		private string codigoProducto;
		private string nombre;
		private WorkTypeIOF workType = WorkTypeIOF.ALBUM;
		private int marcosPorHojaMinimo = 1;
		private int marcosPorHojaMaximo = int.MaxValue;

		public Producto(string codigoProducto, string nombre)
		{
			this.codigoProducto = codigoProducto;
			this.nombre = nombre;
		}

		public string CodigoProducto
		{
			get { return codigoProducto; }
		}

		public string Nombre
		{
			get { return nombre; }
		}

		public WorkTypeIOF WorkTypeIOF
		{
			get { return workType; }
			set { workType = value; }
		}

		public int MarcosPorHojaMinimo
		{
			get { return marcosPorHojaMinimo; }
			set { marcosPorHojaMinimo = value; }
		}

		public int MarcosPorHojaMaximo
		{
			get { return marcosPorHojaMaximo; }
			set { marcosPorHojaMaximo = value; }
		}
	}
}
