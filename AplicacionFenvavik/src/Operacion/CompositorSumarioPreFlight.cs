/*
 * Builds the whole-order preflight report from a Modelo in a fixed order: a status line, missing
 * resources, missing fonts, then a status line for each sheet. It reads counts and lists that
 * Modelo.ComprobarArchivo has already filled, along with each sheet's own preflight record. The
 * translator is taken from the model at construction.
 */
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Util.Configuracion.Idiomas;
using AplicacionFenvavik.Idiomas;
using System.Text;
namespace AplicacionFenvavik.Operacion
{
	public sealed class CompositorSumarioPreFlight : EmisorTraza
	{
		private Modelo	modelo;
		private ITraductor	traductor;
		private StringBuilder	texto = new StringBuilder(1024);
		public CompositorSumarioPreFlight(IContextoTraza traza, Modelo modelo)
		:base(traza)
		{
			this.modelo	= modelo;
			traductor	= modelo.Traductor;
		}
		public string ComponerSumario()
		{
			// Resets the reused buffer so that each call returns a fresh report.
			texto.Length	= 0;
			IniciarSumario();
			ComponerSumarioRecursos();
			ComponerSumarioFuentes();
			ComponerSumarioHojas();
			FinalizarSumario();
			return texto.ToString();
		}
		private void IniciarSumario()
		{
			if(modelo.EsArchivoCorrecto)
			{
				texto.Append(LiteralesAplicacion.PfComplete).Append('.');
			}
			else
			{
				// Reached when the model is not correct. With no sheet errors the heading says
				// "with warnings" even if fonts or resources are missing; for example,
				// HojasConError 0 and FuentesFaltantes 2 gives the warnings heading.
				if(modelo.HojasConError < 1)
				{
					texto.Append(LiteralesAplicacion.PfCompleteWithWarnings).Append('.');
				}
				else
				{
					texto.Append(LiteralesAplicacion.PfCompleteWithErrors).Append('.');
				}
			}
			texto.Append("\r\n\r\n");
		}
		private void FinalizarSumario()
		{
			texto.Append("\r\n");
		}
		private void ComponerSumarioHojas()
		{
			texto.Append(LiteralesAplicacion.PfSheets).Append(':').Append("\r\n");
			string	numeroHoja;
			foreach(PaginaComposicionBase hoja in modelo.Composicion.Hojas)
			{
				// Normal sheets are labelled with the sheet literal plus their short title, and
				// other pages with their full title. A tab then separates the label from the
				// status.
				if(hoja.EsHojaNormal)
				{
					numeroHoja	= hoja.TituloBreve;
					texto.Append(LiteralesAlbum.Hoja).Append(numeroHoja).Append("\t: ");
				}
					else
				{
					texto.Append(hoja.Titulo).Append("\t: ");
				}
				if(hoja.SituacionPreFlight.TieneError)
				{
					texto.Append(LiteralesAplicacion.PfThisSheetHasErr).Append('.');
				}
				else if(hoja.SituacionPreFlight.TieneAdvertencia)
				{
					texto.Append(LiteralesAplicacion.PfThisSheetHasWarn).Append('.');
				}
				else
				{
					texto.Append(LiteralesAplicacion.PfOk).Append('.');
				}
				texto.Append("\r\n");
			}
			texto.Append("\r\n");
		}
		private void ComponerSumarioRecursos()
		{
			// The whole section, header included, is left out when nothing is missing.
			if(modelo.RecursosFaltantes > 0)
			{
				texto.Append(LiteralesAplicacion.PfMissingResources).Append(":\r\n");
				foreach(object recurso in modelo.ListaRecursosFaltantes)
				{
					texto.Append(recurso).Append("\r\n");
				}
				texto.Append("\r\n");
			}
		}
		private void ComponerSumarioFuentes()
		{
			if(modelo.FuentesFaltantes > 0)
			{
				texto.Append(LiteralesAplicacion.PfMissingFonts).Append(":\r\n");
				foreach(object fuente in modelo.ListaFuentesFaltantes)
				{
					texto.Append(fuente).Append("\r\n");
				}
				texto.Append("\r\n");
			}
		}
	}
}
