/*
 * Tests the Infragistics integration. A command linked to an UltraToolbarsManager drives the
 * Enabled state of the tool with the same key. Once the Infragistics form translators are
 * registered, tool captions are translated by ids of the form form
 * name\UltraToolbarsManager\Tools\key. TraductorFijo knows only the GUARDAR tool and returns the
 * default for every other id.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Infra.Aplicacion.Idiomas;
using Fenvavik.Infra.Aplicacion.Operacion;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class InfragisticsTests
	{
		class Controlador : ControladorInfragistics
		{
			public Controlador() : base(new ContextoTraza()) {}
		}

		class TraductorFijo : ITraductor
		{
			public string CodigoIdioma { get { return "es"; } }
			public string Traducir(string idLiteral) { return Traducir(idLiteral, idLiteral); }
			public string Traducir(string idLiteral, string predeterminado)
			{
				return idLiteral == "FormMarco\\UltraToolbarsManager\\Tools\\GUARDAR" ? "Guardar" : predeterminado;
			}
			public void TraducirClase(System.Type tipo) {}
		}

		static UltraToolbarsManager Barras()
		{
			UltraToolbarsManager barras = new UltraToolbarsManager();
			ButtonTool guardar = new ButtonTool("GUARDAR");
			guardar.SharedProps.Caption = "Save";
			ButtonTool salir = new ButtonTool("SALIR");
			salir.SharedProps.Caption = "Exit";
			barras.Tools.AddRange(new ToolBase[] { guardar, salir });
			return barras;
		}

		[Fact]
		public void LaHerramientaDeUnComandoSigueSuEstadoHabilitado()
		{
			Controlador controlador = new Controlador();
			UltraToolbarsManager barras = Barras();
			// Links the GUARDAR command to the tool with the same key; SALIR stays unlinked.
			controlador.Comandos.AgregarComando(controlador, "GUARDAR", barras);

			controlador.Comandos.HabilitarComando("GUARDAR", false);

			Assert.False(barras.Tools["GUARDAR"].SharedProps.Enabled);
			Assert.True(barras.Tools["SALIR"].SharedProps.Enabled);
		}

		[Fact]
		public void LasHerramientasDeLasBarrasSeTraducenPorSuKey()
		{
			TraductorFormulario traductorForm = new TraductorFormulario(new TraductorFijo());
			// The Infragistics translators are registered before TraducirComponente uses them.
			TraductorFormInfragistics.AgregarTraductoresForm(traductorForm);
			Form form = new Form();
			form.Name = "FormMarco";
			UltraToolbarsManager barras = Barras();

			traductorForm.TraducirComponente(form, barras);

			Assert.Equal("Guardar", barras.Tools["GUARDAR"].SharedProps.Caption);
			// SALIR has no literal, so it keeps its default caption.
			Assert.Equal("Exit", barras.Tools["SALIR"].SharedProps.Caption);
		}
	}
}
