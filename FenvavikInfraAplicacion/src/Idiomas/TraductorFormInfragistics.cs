using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Infra.Aplicacion.Idiomas {
	/// <summary>
	/// Registra en un traductor de formularios los traductores de los componentes de Infragistics
	/// que no se traducen por su Text.
	/// </summary>
	public sealed class TraductorFormInfragistics {
		private TraductorFormInfragistics() {}

		public static void AgregarTraductoresForm(ITraductorFormulario traductorForm) {
			if (traductorForm == null)
				throw new ArgumentNullException("traductorForm");
			traductorForm.AgregarTraductor(typeof(UltraOptionSet), new TraductorUltraOptionSet(traductorForm.Traductor));
			traductorForm.AgregarTraductor(typeof(UltraToolbarsManager), new TraductorUltraToolbarsManager(traductorForm.Traductor));
		}
	}

	/// <summary>
	/// Traduce las barras y las herramientas de un gestor de barras: el literal de una herramienta
	/// es la clave del gestor, "\Tools\" y la Key de la herramienta; el de una barra, "\Toolbars\" y
	/// su Key. Lo que no tiene traducción conserva su texto.
	/// </summary>
	public sealed class TraductorUltraToolbarsManager : ITraductorComponente {
		private ITraductor traductor = null;
		public TraductorUltraToolbarsManager(ITraductor traductor) {
			if (traductor == null)
				throw new ArgumentNullException("traductor");
			this.traductor = traductor;
		}
		public void TraducirComponente(Form form, object componente, string idLiteral) {
			UltraToolbarsManager manager = (UltraToolbarsManager)componente;
			foreach (ToolBase herramienta in manager.Tools) {
				string id = idLiteral + "\\Tools\\" + herramienta.Key;
				herramienta.SharedProps.Caption = traductor.Traducir(id, herramienta.SharedProps.Caption);
				if (herramienta.SharedProps.ToolTipText != null && herramienta.SharedProps.ToolTipText.Length > 0)
					herramienta.SharedProps.ToolTipText = traductor.Traducir(id + "\\ToolTip", herramienta.SharedProps.ToolTipText);
			}
			foreach (UltraToolbar barra in manager.Toolbars) {
				if (barra.Text != null && barra.Text.Length > 0)
					barra.Text = traductor.Traducir(idLiteral + "\\Toolbars\\" + barra.Key, barra.Text);
			}
		}
	}
}
