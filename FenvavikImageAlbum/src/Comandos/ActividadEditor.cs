using System.Xml;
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
		private string firmaAntes, firmaDespues;
		private bool deshecha;

		/// <summary>Guarda el estado de la hoja antes de la actividad.</summary>
		public ActividadEditor(string descripcion, PaginaComposicionBase hoja)
		{
			this.descripcion = descripcion;
			this.hoja = hoja;
			plantillaAntes = hoja.Plantilla;
			antes = Copiar(hoja.ObtenerDiseño());
			firmaAntes = Firmar(hoja.ObtenerDiseño());
		}

		public string Descripcion { get { return descripcion; } }

		public PaginaComposicionBase Hoja { get { return hoja; } }

		public bool AgregaFiguras { get { return despues != null && despues.Figuras.Cuenta > antes.Figuras.Cuenta; } }

		public bool EliminaFiguras { get { return despues != null && despues.Figuras.Cuenta < antes.Figuras.Cuenta; } }

		public ColeccionFigurasAfectadas FigurasAfectadas { get { return figurasAfectadas; } }

		public bool PuedeRehacerse { get { return deshecha && despues != null && EstaVigente; } }

		public bool PuedeDeshacerse { get { return !deshecha && despues != null && EstaVigente; } }

		/// <summary>
		/// La hoja sigue como la dejó la actividad (o como estaba antes, si se deshizo): nadie la ha
		/// cambiado fuera del editor, y deshacer o rehacer no pierde ese cambio.
		/// </summary>
		private bool EstaVigente
		{
			get { return Firmar(hoja.ObtenerDiseño()) == (deshecha ? firmaAntes : firmaDespues); }
		}

		/// <summary>Guarda el estado de la hoja tras la actividad (otra vez si sigue, como al escribir un texto).</summary>
		public void Finalizar(Figura[] afectadas)
		{
			plantillaDespues = hoja.Plantilla;
			despues = Copiar(hoja.ObtenerDiseño());
			firmaDespues = Firmar(hoja.ObtenerDiseño());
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

		/// <summary>El diseño como se guarda, con la textura y la foto del papel.</summary>
		private static string Firmar(Diseño diseño)
		{
			XmlElement elemento = new XmlDocument().CreateElement("Diseño");
			diseño.Escribir(elemento);
			return elemento.OuterXml + "|" + diseño.Papel.Interior.TexturaInterior + "|" + diseño.ImagenPapel;
		}

		private static Diseño Copiar(Diseño diseño)
		{
			Diseño copia = diseño.Duplicar();
			copia.Papel.RecuperarEstado(diseño.Papel.ObtenerEstado());
			return copia;
		}
	}
}
