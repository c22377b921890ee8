/*
 * Hosts a text editor control in a tool window and links it to a composition editor. AsociarEditor
 * must be called before the window is closed or Escape is pressed, since both paths use the stored
 * composition editor. Closing the window only hides it, after focus returns to the composition
 * editor and its selection is cleared. Once the session is set, the form translates itself and
 * registers the text editor as a view, which is activated each time the form is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvavik.ImageAlbum.Controles;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.Infra.Aplicacion.Presentacion;
using Fenvavik.Aplicacion.Presentacion;

namespace iDeskAlbum.Presentacion.Formularios
{
	/// <summary>
	/// Summary description for FormEditorTexto.
	/// </summary>
	public class FormEditorTexto : Formulario
	{
        private iDeskAlbum.Controles.EditorTexto.CtlEditorTexto editorTexto;
        /// <summary>
        /// Stays null until AsociarEditor sets it.
        /// </summary>
        private CtrlEditorComposicion editorComposicion;
        private System.ComponentModel.Container components = null;

		public FormEditorTexto()
		{
			InitializeComponent();
		}

        protected override void AlEstablecerSesion()
        {
            Preparar();
        }

        public override void AlMostrarFormulario()
        {
            this.ActivarVista(iDeskAlbum.Operacion.IdVista.VistaEditarTexto);
        }

        private void Preparar()
        {
            this.TraductorForm.Traducir(this);

            //vistas
            this.Vistas.AsociarVista(iDeskAlbum.Operacion.IdVista.VistaEditarTexto, iDeskAlbum.Operacion.IdVista.VistaEditarTexto.ToString(), this.editorTexto);

        }

        public void AsociarEditor(CtrlEditorComposicion editorComposicion)
        {
            this.editorComposicion = editorComposicion;
            // Hands the same composition editor to the text control, so both work on one
            // composition.
            this.editorTexto.AsociarEditor(editorComposicion);
        }

        public void CargarMaterial()
        {
            this.editorTexto.CargarMaterial();
        }

        public void EditarMarcoSeleccionado()
        {
            this.editorTexto.EditarMarcoSeleccionado();
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close keeps the form and its state alive so it can be shown again,
            // and Hide stands in for the close.
            e.Cancel = true;
            this.editorComposicion.Focus();
            this.editorComposicion.VaciarSeleccion();
            this.Hide();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if( Keys.Escape == e.KeyCode)
            {
                // KeyPreview is true, so the form sees Escape before the focused child control
                // does. Marking it handled stops it there.
                e.Handled = true;
                this.editorComposicion.Focus();
                this.editorComposicion.VaciarSeleccion();
                this.Hide();
            }
            else
            {
                // Every key other than Escape keeps the normal handling.
                base.OnKeyDown(e);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormEditorTexto));
            this.editorTexto = new iDeskAlbum.Controles.EditorTexto.CtlEditorTexto();
            this.SuspendLayout();
            // 
            // editorTexto
            // 
            this.editorTexto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.editorTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorTexto.Location = new System.Drawing.Point(0, 0);
            this.editorTexto.Name = "editorTexto";
            this.editorTexto.Size = new System.Drawing.Size(544, 110);
            this.editorTexto.TabIndex = 0;
            // 
            // FormEditorTexto
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 110);
            this.Controls.Add(this.editorTexto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(504, 132);
            this.Name = "FormEditorTexto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Texto";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
