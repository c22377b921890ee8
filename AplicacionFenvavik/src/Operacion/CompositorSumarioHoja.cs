/*
 * Builds a plain-text summary of one sheet's preflight state. The heading picks error over warning
 * over ok. It is followed by one translated line per recorded error and then per warning, each
 * ending in a blank line. One buffer is reused on every call, so an instance must not compose two
 * summaries at the same time.
 */
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.Util.Configuracion.Idiomas;
using AplicacionFenvavik.Idiomas;
using System.Text;
namespace AplicacionFenvavik.Operacion
{
	public sealed class CompositorSumarioHoja
	{
		private ITraductor	traductor;
		private StringBuilder	texto = new StringBuilder(1024);
		public CompositorSumarioHoja(ITraductor traductor)
		{
			this.traductor	= traductor;
		}
		// Compone un texto a partir de la situación de PreFlight impuesta por la Hoja indicada
		public string ComponerSumario(PaginaComposicionBase hoja)
		{
			// Clears the reused buffer so that text from the previous sheet does not carry over.
			texto.Length	= 0;
			IniciarSumario(hoja);
			ComponerSumarioHoja(hoja);		
			FinalizarSumario(hoja);
			return texto.ToString();
		}
		private void IniciarSumario(PaginaComposicionBase hoja)
		{
			// An error outranks a warning, so a sheet that has both gets only the error heading.
			if(hoja.SituacionPreFlight.TieneError)
			{
				texto.Append(LiteralesAplicacion.PfThisSheetHasErr)
					.Append("\r\n\r\n");
				return;
			}
			if(hoja.SituacionPreFlight.TieneAdvertencia)
			{
				texto.Append(LiteralesAplicacion.PfThisSheetHasWarn)
					.Append("\r\n\r\n");
				return;
			}
			texto.Append(LiteralesAplicacion.PfThisSheetIsOk);
		}
		private void FinalizarSumario(PaginaComposicionBase hoja)
		{
		}
		private void ComponerSumarioHoja(PaginaComposicionBase hoja)
		{
			// Errores
			foreach(RegistroPreFlight reg in hoja.SituacionPreFlight.Errores)
			{
				// For missing-font errors the record's message is added on its own line, indented
				// two spaces under the translated category.
				if(reg.Categoria == CategoriaPreFlight.FaltaFuente)
				{
					texto.Append(traductor.Traducir(reg.Categoria, reg.Categoria))
						.Append(":\r\n  ")
						.Append(reg.Mensaje)
						.Append("\r\n\r\n");
				}
				else
				{
					texto.Append(traductor.Traducir(reg.Categoria, reg.Categoria))
						.Append("\r\n\r\n");
				}
			}
			// Advertencias
			foreach(RegistroPreFlight reg in hoja.SituacionPreFlight.Advertencias)
			{
				texto.Append(traductor.Traducir(reg.Categoria, reg.Categoria))
					.Append("\r\n\r\n");
			}
		}
	}
}
