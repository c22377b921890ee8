using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Comandos
{
	/// <summary>
	/// Actividad del editor de composición sobre una hoja: guarda el diseño (y la plantilla) de la
	/// hoja antes y después, y deshace o rehace volviendo a poner uno u otro.
	/// </summary>
	public sealed class ActividadEditor : IActividad
	{
		private readonly string descripcion;
		private readonly PaginaComposicionBase hoja;
		private readonly ColeccionFigurasAfectadas figurasAfectadas = new ColeccionFigurasAfectadas();
		private PlantillaAlbum plantillaAntes, plantillaDespues;
		private Diseño antes, despues;
		private bool deshecha;

		/// <summary>Guarda el estado de la hoja antes de la actividad.</summary>
		public ActividadEditor(string descripcion, PaginaComposicionBase hoja)
		{
			this.descripcion = descripcion;
			this.hoja = hoja;
			plantillaAntes = hoja.Plantilla;
			antes = Copiar(hoja.ObtenerDiseño());
		}

		public string Descripcion { get { return descripcion; } }

		public PaginaComposicionBase Hoja { get { return hoja; } }

		public bool AgregaFiguras { get { return despues != null && despues.Figuras.Cuenta > antes.Figuras.Cuenta; } }

		public bool EliminaFiguras { get { return despues != null && despues.Figuras.Cuenta < antes.Figuras.Cuenta; } }

		public ColeccionFigurasAfectadas FigurasAfectadas { get { return figurasAfectadas; } }

		public bool PuedeRehacerse { get { return deshecha && despues != null; } }

		public bool PuedeDeshacerse { get { return !deshecha && despues != null; } }

		/// <summary>Guarda el estado de la hoja tras la actividad (otra vez si sigue, como al escribir un texto).</summary>
		public void Finalizar(Figura[] afectadas)
		{
			plantillaDespues = hoja.Plantilla;
			despues = Copiar(hoja.ObtenerDiseño());
			foreach (Figura figura in afectadas)
			{
				figurasAfectadas.Agregar(figura);
			}
		}

		public void Descartar()
		{
			antes = despues = null;
		}

		public void Deshacer()
		{
			hoja.CambiarDiseño(plantillaAntes, Copiar(antes));
			deshecha = true;
		}

		public void Rehacer()
		{
			hoja.CambiarDiseño(plantillaDespues, Copiar(despues));
			deshecha = false;
		}

		private static Diseño Copiar(Diseño diseño)
		{
			Diseño copia = diseño.Duplicar();
			copia.Papel.RecuperarEstado(diseño.Papel.ObtenerEstado());
			return copia;
		}
	}
}
