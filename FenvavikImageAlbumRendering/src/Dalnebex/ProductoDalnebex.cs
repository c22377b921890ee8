/*
 * Holds one Dalnebex product as a read-only value. The constructor rejects a null id, description
 * or key and stores the sizes and counts unchanged. NumeroDeHojasTotal adds the special sheets to
 * the normal sheets, and the catalog compares that sum with an album's sheet count.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	public sealed class ProductoDalnebex
	{
		private string clave;
		private string descripcion;
		private string id;
		private SizeF tamañoTapa;
		private SizeF tamañoHojasNormales;
		private int numeroDeHojasNormales;
		private int numeroDeHojasEspeciales;
		private int numeroDePaginas;
		/// <summary>
		/// The special-sheet count comes before the cover size, and the normal-sheet count comes
		/// after it, so swapping arguments of the same type compiles without error. Counts and
		/// sizes are stored as given, including zero or negative values.
		/// </summary>
		public ProductoDalnebex(string clave, string descripcion, string id, int numeroDeHojasEspeciales, SizeF tamañoTapa, int numeroDeHojasNormales, SizeF tamañoHojasNormales, int numeroDePaginas)
		{
			if (id==null)
			{
				throw new ArgumentNullException("id");
			}
			if (descripcion==null)
			{
				throw new ArgumentNullException("descripcion");
			}
			if (clave==null)
			{
				throw new ArgumentNullException("clave");
			}
			this.clave=clave;
			this.id=id;
			this.tamañoTapa=tamañoTapa;
			this.tamañoHojasNormales=tamañoHojasNormales;
			this.numeroDeHojasNormales=numeroDeHojasNormales;
			this.numeroDeHojasEspeciales=numeroDeHojasEspeciales;
			this.descripcion=descripcion;
			this.numeroDePaginas=numeroDePaginas;
		}
		public string Clave
		{
			get
			{
				return this.clave;
			}
		}
		public string Descripcion
		{
			get
			{
				return this.descripcion;
			}
		}
		public string Id
		{
			get
			{
				return this.id;
			}
		}
		public SizeF TamañoTapa
		{
			get
			{
				return this.tamañoTapa;
			}
		}
		public SizeF TamañoHojasNormales
		{
			get
			{
				return this.tamañoHojasNormales;
			}
		}
		/// <summary>
		/// With 1 special sheet and 20 normal sheets this gives 21.
		/// </summary>
		public int NumeroDeHojasTotal
		{
			get
			{
				return this.numeroDeHojasEspeciales+this.numeroDeHojasNormales;
			}
		}
		public int NumeroDeHojasNormales
		{
			get
			{
				return this.numeroDeHojasNormales;
			}
		}
		public int NumeroDeHojasEspeciales
		{
			get
			{
				return this.numeroDeHojasEspeciales;
			}
		}
		public int NumeroDePaginas
		{
			get
			{
				return this.numeroDePaginas;
			}
		}
	}
}
