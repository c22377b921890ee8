/*
 * Tests translation in a hosted application. AplicacionPrueba reads Localization.xml from a fresh
 * temp folder and starts in es. It translates the static fields of LiteralesPrueba and, through
 * the session controller, FormPrueba's controls. main starts the session, a language change
 * translates the literals again, and terminate disposes the form. Literal ids are the form name
 * followed by a backslash path of control names, or class\field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class IdiomasTests
	{
		public sealed class LiteralesPrueba
		{
			/// <summary>
			/// Static fields are overwritten in place by translation; fields with no literal keep
			/// their value.
			/// </summary>
			public static string Saludo = "Hello";
			public static string SinTraducir = "Untranslated";
		}

		public class FormPrueba : FormularioAplicacion
		{
			public Panel panel = new Panel();
			public Button boton = new Button();
			public Label etiqueta = new Label();

			/// <summary>
			/// The control names match the path segments of the ids in the XML.
			/// </summary>
			public FormPrueba()
			{
				Name = "FormPrueba";
				Text = "Test";
				panel.Name = "panel";
				boton.Name = "boton";
				boton.Text = "Accept";
				etiqueta.Name = "etiqueta";
				etiqueta.Text = "Label";
				panel.Controls.Add(boton);
				panel.Controls.Add(etiqueta);
				Controls.Add(panel);
			}

			protected override void AlEstablecerSesion()
			{
				// The form's controls are translated once the session is set on it.
				TraductorForm.Traducir(this);
			}
		}

		class Controlador : ControladorBase
		{
			public FormPrueba Form;

			public Controlador(IContextoTraza traza) : base(traza) {}

			protected override void AlIniciarSesion(ISesionAplicacion sesion)
			{
				// Keeps the prepared form so the test can read its translated texts.
				Form = (FormPrueba)Formularios.PrepararFormulario(sesion, "FormPrueba", typeof(FormPrueba), null);
			}
		}

		class Modelo : ModeloBase
		{
			public Modelo(IContextoTraza traza) : base(traza) {}
		}

		class AplicacionPrueba : AplicacionAlojada
		{
			public Controlador Controlador;

			public AplicacionPrueba(string carpetaIdiomas) : base(new ContextoTraza(), "Prueba", null, carpetaIdiomas) {}

			protected override string ObtenerIdiomaInicial()
			{
				return "es";
			}

			protected override void Traducir()
			{
				Traductor.TraducirClase(typeof(LiteralesPrueba));
			}

			protected override ISesionAplicacion IniciarSesion()
			{
				Controlador = new Controlador(Traza);
				return new SesionAplicacion(this, Controlador, new Modelo(Traza));
			}
		}

		[Fact]
		public void LosControlesDeUnFormularioSeTraducenDelArchivoDeIdiomas()
		{
			// A unique temp folder keeps this language file apart from other runs; it is deleted
			// at the end.
			string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(carpeta);
			File.WriteAllText(Path.Combine(carpeta, "Localization.xml"),
				"<Idiomas>" +
				"<Idioma codigo=\"es\">" +
				"<Literal id=\"FormPrueba\">Prueba</Literal>" +
				"<Literal id=\"FormPrueba\\panel\\boton\">Aceptar</Literal>" +
				"<Literal id=\"LiteralesPrueba\\Saludo\">Hola</Literal>" +
				"</Idioma>" +
				"<Idioma codigo=\"en\"><Literal id=\"LiteralesPrueba\\Saludo\">Hi</Literal></Idioma>" +
				"</Idiomas>");
			AplicacionPrueba aplicacion = new AplicacionPrueba(carpeta);

			aplicacion.main();

			FormPrueba form = aplicacion.Controlador.Form;
			Assert.Equal("Prueba", form.Text);
			Assert.Equal("Aceptar", form.boton.Text);
			// The label and SinTraducir have no literal, so they keep their original text.
			Assert.Equal("Label", form.etiqueta.Text);
			Assert.Equal("Hola", LiteralesPrueba.Saludo);
			Assert.Equal("Untranslated", LiteralesPrueba.SinTraducir);

			// a language change translates the literals again
			aplicacion.ConfiguracionIdioma.EstablecerIdioma("en");
			// Switching to en translates Saludo again, to the en literal.
			Assert.Equal("Hi", LiteralesPrueba.Saludo);

			aplicacion.terminate();
			Assert.True(form.IsDisposed);
			Directory.Delete(carpeta, true);
		}
	}
}
