using System;
using System.IO;
using System.Text;

namespace Fenvavik.Util.Traza
{
	/// <summary>
	/// Nombra el archivo de traza en que se escribe cada suceso.
	/// </summary>
	public interface INomencladorArchivo
	{
		string ObtenerNombre(DateTime momento);
	}

	/// <summary>
	/// Nomenclador que escribe siempre en el mismo archivo (un lote único).
	/// </summary>
	public sealed class NomencladorLoteFijo : INomencladorArchivo
	{
		private readonly string nombre;

		public NomencladorLoteFijo(string nombre)
		{
			if (nombre == null || nombre.Length < 1) throw new ArgumentNullException("nombre");
			this.nombre = nombre;
		}

		public string ObtenerNombre(DateTime momento)
		{
			return nombre;
		}
	}

	/// <summary>
	/// Receptor que añade cada suceso como una línea a un archivo de texto de la carpeta dada:
	/// "fecha hora [Tipo] [Ambito] texto". La carpeta se crea si no existe.
	/// </summary>
	public sealed class ReceptorArchivoTexto : IReceptorTraza
	{
		private readonly string carpeta;
		private readonly INomencladorArchivo nomenclador;

		public ReceptorArchivoTexto(string carpeta, INomencladorArchivo nomenclador)
		{
			if (nomenclador == null) throw new ArgumentNullException("nomenclador");
			// Una carpeta vacía (ruta sin carpeta) es la carpeta actual.
			this.carpeta = (carpeta == null || carpeta.Length < 1) ? "." : carpeta;
			this.nomenclador = nomenclador;
		}

		public string Carpeta
		{
			get { return carpeta; }
		}

		public void Registrar(DateTime momento, TipoSuceso tipo, AmbitoTraza ambito, string texto)
		{
			string linea = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] [{2}] {3}{4}",
				momento, tipo, ambito, texto, Environment.NewLine);
			lock (this)
			{
				Directory.CreateDirectory(carpeta);
				File.AppendAllText(Path.Combine(carpeta, nomenclador.ObtenerNombre(momento)), linea, Encoding.UTF8);
			}
		}

		public void Finalizar()
		{
		}

		/// <summary>Dos receptores son iguales si escriben en el mismo archivo.</summary>
		public override bool Equals(object obj)
		{
			ReceptorArchivoTexto otro = obj as ReceptorArchivoTexto;
			return otro != null && string.Equals(Ubicacion(), otro.Ubicacion(), StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return Ubicacion().ToLowerInvariant().GetHashCode();
		}

		private string Ubicacion()
		{
			return Path.GetFullPath(Path.Combine(carpeta, nomenclador.ObtenerNombre(DateTime.Now)));
		}
	}
}
