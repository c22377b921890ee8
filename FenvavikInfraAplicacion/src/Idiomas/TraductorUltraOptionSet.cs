/*
 * Translates each option label of an UltraOptionSet through the injected translator, building each
 * item's key from the component's literal id and the item's data value, and passing the current
 * label as the second argument.
 */
using System;
using Infragistics.Win.UltraWinEditors;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Util.Configuracion.Idiomas;
using System.Windows.Forms;
using Infragistics.Win;

namespace Fenvavik.Infra.Aplicacion.Idiomas {
	public sealed class TraductorUltraOptionSet : Fenvavik.Aplicacion.Idiomas.ITraductorComponente {
		private ITraductor traductor = null;
		public TraductorUltraOptionSet(ITraductor traductor) {
			if (traductor == null)
				throw new ArgumentNullException("traductor");
			this.traductor = traductor;
		}
		public void TraducirComponente(Form form, object componente, string idLiteral) {
			// For example, idLiteral "Main\Choice" and DataValue 3 give the key
			// "Main\Choice\Items\3".
			string idLiteralItems = idLiteral + "\\Items\\";
			// Any other component type throws InvalidCastException here.
			UltraOptionSet optionSet = (UltraOptionSet)componente;
			foreach (ValueListItem itemOpcion in optionSet.Items) {
				// A null DataValue would throw NullReferenceException.
				itemOpcion.DisplayText = traductor.Traducir(idLiteralItems + itemOpcion.DataValue.ToString(), itemOpcion.DisplayText);
			}
		}
	}
}
