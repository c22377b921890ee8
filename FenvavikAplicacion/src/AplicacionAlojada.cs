using System.IO;
using Fenvavik.Util.Traza;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Aplicación alojada en otro programa, que comparte con ella su contexto de traza y su bucle
	/// de mensajes: main() deja la sesión iniciada y vuelve; el anfitrión la pone en marcha
	/// (ControladorPrimario.EvaluarEstado) y la termina (terminate).
	/// </summary>
	public abstract class AplicacionAlojada : AplicacionBase
	{
		private readonly string carpetaTraza;

		protected AplicacionAlojada(IContextoTraza traza, string nombre, string carpetaTraza, string carpetaIdiomas)
			: base(traza, nombre, carpetaIdiomas)
		{
			this.carpetaTraza = carpetaTraza;
		}

		/// <summary>Carpeta de traza, con las variables del entorno ya expandidas.</summary>
		public string CarpetaTraza
		{
			get { return carpetaTraza == null ? null : Entorno.ExpandirVariables(carpetaTraza); }
		}

		/// <summary>Añade la traza en "Nombre.log" de la carpeta de traza, si se ha dado una.</summary>
		protected override void PrepararTraza()
		{
			string carpeta = CarpetaTraza;
			if (carpeta != null && carpeta.Length > 0)
				Traza.AgregarReceptor(new ReceptorArchivoTexto(carpeta, new NomencladorLoteFijo(Nombre + ".log")));
		}

		protected override void Ejecutar()
		{
		}
	}
}
