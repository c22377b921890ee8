/*
 * Translates a Windows Forms form by walking its control tree depth-first and using the backslash
 * path of Names from the form down to each control as the literal id. For each control it looks
 * for a component translator registered for its type or its nearest base type and hands the
 * control to it; otherwise it replaces a non-empty Text with what the ITraductor returns, passing
 * the current Text as the second argument.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Aplicacion.Idiomas
{
	/// <summary>
	/// Traductor de formularios: el literal de cada control es la ruta de nombres desde el
	/// formulario, "Formulario\Contenedor\Control"; el del formulario, su nombre.
	/// </summary>
	public sealed class TraductorFormulario : ITraductorFormulario
	{
		private readonly ITraductor traductor;
		/// <summary>
		/// Keyed by Type; registering again for the same type replaces the earlier translator.
		/// </summary>
		private readonly Hashtable traductores = new Hashtable();

		public TraductorFormulario(ITraductor traductor)
		{
			if (traductor == null) throw new ArgumentNullException("traductor");
			this.traductor = traductor;
		}

		public ITraductor Traductor
		{
			get { return traductor; }
		}

		public void AgregarTraductor(Type tipo, ITraductorComponente traductorComponente)
		{
			if (tipo == null) throw new ArgumentNullException("tipo");
			if (traductorComponente == null) throw new ArgumentNullException("traductorComponente");
			traductores[tipo] = traductorComponente;
		}

		public void Traducir(Form form)
		{
			if (form == null) throw new ArgumentNullException("form");
			// The form's own id is just its Name; an empty title is left untouched.
			if (form.Text != null && form.Text.Length > 0)
				form.Text = traductor.Traducir(form.Name, form.Text);
			TraducirControles(form, form.Controls, form.Name);
		}

		public void TraducirComponente(Form form, object componente)
		{
			if (form == null) throw new ArgumentNullException("form");
			if (componente == null) return;
			// Only the form name is prefixed, so a button "boton" inside a panel of "FormMarco"
			// gets "FormMarco\boton" here, not "FormMarco\panel\boton".
			TraducirControl(form, componente, form.Name + "\\" + NombreComponente(componente));
		}

		private void TraducirControles(Form form, Control.ControlCollection controles, string ruta)
		{
			foreach (Control control in controles)
			{
				string id = ruta + "\\" + control.Name;
				TraducirControl(form, control, id);
				// The child prefix is this control's full id, so nesting builds
				// "FormMarco\panel\boton".
				if (control.HasChildren)
					TraducirControles(form, control.Controls, id);
			}
		}

		private void TraducirControl(Form form, object componente, string id)
		{
			ITraductorComponente traductorComponente = ObtenerTraductor(componente.GetType());
			if (traductorComponente != null)
			{
				traductorComponente.TraducirComponente(form, componente, id);
				// A component translator replaces the Text translation, but the caller still
				// recurses into the control's children.
				return;
			}
			Control control = componente as Control;
			if (control != null && control.Text != null && control.Text.Length > 0)
				control.Text = traductor.Traducir(id, control.Text);
		}

		private ITraductorComponente ObtenerTraductor(Type tipo)
		{
			// A translator registered for a base type also covers its subclasses, and the most
			// derived match wins.
			for (Type t = tipo; t != null; t = t.BaseType)
			{
				ITraductorComponente traductorComponente = (ITraductorComponente)traductores[t];
				if (traductorComponente != null) return traductorComponente;
			}
			return null;
		}

		private static string NombreComponente(object componente)
		{
			Control control = componente as Control;
			if (control != null) return control.Name;
			IComponent icomponente = componente as IComponent;
			if (icomponente != null && icomponente.Site != null) return icomponente.Site.Name;
			return componente.GetType().Name;
		}
	}
}
