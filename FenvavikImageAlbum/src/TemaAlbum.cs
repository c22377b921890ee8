namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Tema (variante de diseño) de un álbum: las figuras guardan un tema de figura por cada
	/// tema del álbum.
	/// </summary>
	public sealed class TemaAlbum
	{
		private string clave;
		private string titulo;
		private string codigo;
		private bool disponible = true;

		public TemaAlbum(string clave, string titulo, string codigo)
		{
			this.clave = (clave == null) ? string.Empty : clave;
			this.titulo = (titulo == null) ? string.Empty : titulo;
			this.codigo = (codigo == null) ? string.Empty : codigo;
		}

		public string Clave { get { return clave; } }

		public string Titulo { get { return titulo; } }

		public string Codigo { get { return codigo; } }

		public bool Disponible
		{
			get { return disponible; }
			set { disponible = value; }
		}

		public override string ToString()
		{
			return titulo;
		}
	}
}
