using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Aplicacion.Presentacion
{
	/// <summary>
	/// Vista: un control que un formulario muestra de una en una (GestorVistas). Recibe su
	/// formulario (AlEstablecerFormulario) y los avisos de mostrarse y ocultarse; sus métodos
	/// marcados con [Comando] se registran al establecer el formulario.
	/// </summary>
	public class VistaControl : UserControl
	{
		private FormularioAplicacion formulario;
		private bool esVisible;
		private readonly StringFormat formatoTexto = new StringFormat(StringFormatFlags.NoWrap);

		public VistaControl()
		{
			formatoTexto.Alignment = StringAlignment.Center;
			formatoTexto.LineAlignment = StringAlignment.Center;
			formatoTexto.Trimming = StringTrimming.EllipsisCharacter;
		}

		/// <summary>Formato de los textos que pinta la vista: centrados, en una línea, con puntos suspensivos.</summary>
		public StringFormat FormatoTexto
		{
			get { return formatoTexto; }
		}

		public FormularioAplicacion Formulario
		{
			get { return formulario; }
		}

		public ISesionAplicacion Sesion
		{
			get { return formulario == null ? null : formulario.Sesion; }
		}

		public AplicacionBase Aplicacion
		{
			get { return formulario == null ? null : formulario.Aplicacion; }
		}

		public ControladorBase Controlador
		{
			get { return formulario == null ? null : formulario.Controlador; }
		}

		public GestorComandos Comandos
		{
			get { return formulario.Comandos; }
		}

		public IContextoTraza Traza
		{
			get { return formulario.Traza; }
		}

		public ITraductorFormulario TraductorForm
		{
			get { return formulario.TraductorForm; }
		}

		/// <summary>Traductor de la aplicación (el neutro mientras la vista no tiene formulario).</summary>
		public ITraductor Traductor
		{
			get { return Aplicacion == null ? TraductorNeutro.Traductor : Aplicacion.Traductor; }
		}

		/// <summary>True mientras la vista carga sus datos; sus manejadores de cambios no actúan entonces.</summary>
		public bool CargandoDatos { get; set; }

		/// <summary>True mientras la vista es la activa de su formulario.</summary>
		public bool EsVisible
		{
			get { return esVisible; }
		}

		internal void EstablecerFormulario(FormularioAplicacion formulario)
		{
			this.formulario = formulario;
			if (formulario.Sesion != null)
				Comandos.AgregarComandos(this);
			AlEstablecerFormulario();
		}

		internal void Mostrar()
		{
			esVisible = true;
			Visible = true;
			BringToFront();
			AlMostrarVista();
		}

		internal void Ocultar()
		{
			esVisible = false;
			AlOcultarVista();
			AlOcultarControles();
			Visible = false;
		}

		protected virtual void AlEstablecerFormulario()
		{
		}

		protected virtual void AlMostrarVista()
		{
		}

		protected virtual void AlOcultarVista()
		{
		}

		/// <summary>Última ocasión de cambiar los controles de la vista antes de ocultarla.</summary>
		protected virtual void AlOcultarControles()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && formulario != null && formulario.Sesion != null)
				formulario.Comandos.QuitarComandos(this);
			base.Dispose(disposing);
		}
	}
}
