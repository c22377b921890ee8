using System.Collections;

namespace Fenvavik.ImageAlbum.PreFlight
{
	/// <summary>
	/// Situación PreFlight de una hoja (errores y advertencias encontrados). Sus constantes son
	/// los códigos de salida del proceso PreFlight.
	/// </summary>
	public sealed class SituacionPreFlight
	{
		public const int Ok = 0;
		public const int ConAdvertencias = 1;
		public const int ConErrores = 2;
		public const int Cancelado = 3;
		public const int Desconocida = -1;

		private ArrayList errores = new ArrayList();
		private ArrayList advertencias = new ArrayList();

		public bool TieneError
		{
			get { return errores.Count > 0; }
		}

		public bool TieneAdvertencia
		{
			get { return advertencias.Count > 0; }
		}

		public IEnumerable Errores
		{
			get { return errores; }
		}

		public IEnumerable Advertencias
		{
			get { return advertencias; }
		}

		public void AgregarError(string categoria, string mensaje)
		{
			errores.Add(new RegistroPreFlight(categoria, mensaje));
		}

		public void AgregarAdvertencia(string categoria, string mensaje)
		{
			advertencias.Add(new RegistroPreFlight(categoria, mensaje));
		}

		public void Restaurar()
		{
			errores.Clear();
			advertencias.Clear();
		}
	}

	/// <summary>
	/// Un error o advertencia PreFlight: su categoría (literal traducible) y el recurso afectado.
	/// </summary>
	public sealed class RegistroPreFlight
	{
		private string categoria;
		private string mensaje;

		public RegistroPreFlight(string categoria, string mensaje)
		{
			this.categoria = categoria;
			this.mensaje = (mensaje == null) ? string.Empty : mensaje;
		}

		public string Categoria
		{
			get { return categoria; }
		}

		public string Mensaje
		{
			get { return mensaje; }
		}
	}

	/// <summary>
	/// Categorías de los registros PreFlight; son también los identificadores de sus literales.
	/// </summary>
	public sealed class CategoriaPreFlight
	{
		private CategoriaPreFlight()
		{
		}

		public static readonly string FaltaFoto = "PfMissingPhoto";
		public static readonly string FaltaFuente = "PfMissingFont";
		public static readonly string ResolucionBaja = "PfLowResolution";
	}
}
