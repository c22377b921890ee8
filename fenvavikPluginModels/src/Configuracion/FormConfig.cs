/*
 * Shows a tabbed Windows Forms dialog for editing a configuration that is kept as XML in
 * configModelPDF.cfg, in the calling assembly's folder. The constructor loads that file into
 * m_Config, binds the product grid to a DataSet passed in by the caller, and fills the layout and
 * PDF-method lists from m_Config. Layouts and methods are edited directly inside m_Config through
 * two parallel state machines driven by PulsadoBoton. Product relations stay in the Relaciones
 * data source until Aplicar or Aceptar copies them into m_Config and serialises it back. Each
 * list's positions follow the order of its m_Config collection, so the handlers index those
 * collections by list position.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using fenvavik.PrintLayouts;
using System.Xml.Serialization;
using System.IO;
using Infragistics.Win.UltraWinDataSource;

namespace fenvavik.PluginModels.Configuracion
{
	
	/// <summary>
    /// Summary description for FormConfig.
	/// </summary>
	public class FormConfig : System.Windows.Forms.Form
	{
		#region declaraciones

		//Creo un nuevo objeto de la clase configuracion
		private Config m_Config=new Config();
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.Misc.UltraButton cmdAplicar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		/// <summary>
		/// Holds the layout names offered when a relation is added. ActualizarListaLayout fills it
		/// in the same order as m_Config.Layouts, and cmdAñadirRelacion_Click stores its selected
		/// text.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbLayout;
        private Infragistics.Win.Misc.UltraLabel lblLayout;
        private Infragistics.Win.Misc.UltraLabel lblMetodo;
        private Infragistics.Win.Misc.UltraButton cmdEliminarRelacion;
        private Infragistics.Win.Misc.UltraButton cmdAñadirRelacion;
        /// <summary>
        /// Shows the relation rows. It is bound to Relaciones, and ExisteProductoFenvavik searches
        /// it by the text of the CodProduct cell.
        /// </summary>
        private UltraGrid GridRelaciones;
		/// <summary>
		/// Bound to the DataSet given to the constructor. cmdAñadirRelacion_Click reads its
		/// selected rows by cell position: 2 is the code, 1 the name and 3 the description.
		/// </summary>
		private UltraGrid GridProductos;
        /// <summary>
        /// Stores the relation rows with five columns in this order: CodProduct, Name, Description,
        /// Metodo, Layout. RellenarRelaciones and ObtenerRelaciones move rows between this source
        /// and m_Config.Relaciones by that column position.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource Relaciones;
        /// <summary>
        /// Names the editor states that PulsadoLayout and PulsadoMetodoPDF switch between.
        /// Eliminar, Aceptar and Cancelar all fall back to Neutro.
        /// </summary>
        public enum PulsadoBoton
        {
            Neutro=0,           //Inicializar el estado de los campos edición
            Nuevo = 1,          //Añadir un layout nuevo
            Seleccion = 2,      //Selección de un layout de la lista de layouts 
            Modificar=3,         //Cuando se desea modificar un layout
            Eliminar=4,         //Cuando eliminamos un layout nuevo
            Aceptar=5,          //Si le damos al botón aceptar
            Cancelar=6          //Si Cancelamos la edición
        }
        private Infragistics.Win.Misc.UltraButton btEliminar;
        private Infragistics.Win.Misc.UltraButton btmodificar;
        private Infragistics.Win.Misc.UltraButton btNuevo;
        private Infragistics.Win.Misc.UltraButton btAceptarP;
        private Infragistics.Win.Misc.UltraButton btCancelarP;
        /// <summary>
        /// Lists the method names in the same order as m_Config.Metodos. Its SelectedIndex is used
        /// directly as an index into that collection when a method is deleted or replaced.
        /// </summary>
        private System.Windows.Forms.ListBox lsteditorproductos;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// Lists the layout names in the same order as m_Config.Layouts. Its SelectedIndex is used
        /// directly as an index into that collection when a layout is deleted or replaced.
        /// </summary>
        private System.Windows.Forms.ListBox lstEdicionLayout;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTicket;
        private Infragistics.Win.Misc.UltraGroupBox ugConfiguracionAvanzada;
        /// <summary>
        /// Holds the working folder. ValidPath checks it before anything is saved, and Config_Form
        /// sets it to a fixed default instead of reading it from m_Config.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCarpetaTrabajo;
        private Infragistics.Win.Misc.UltraLabel lblCarpteaTrabajo;
        private Infragistics.Win.Misc.UltraButton cmbCarpetaTrabajoGeneral;
        /// <summary>
        /// Layout editor. Its BloquearNombre flag doubles as the marker bAceptarLayout_Click reads:
        /// true means replace the selected layout, false means add a new one.
        /// </summary>
        private fenvavik.PluginModels.Controles.ControlLayoutModel controlLayoutModel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxEdicion;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1ListaProductos;
        private Infragistics.Win.Misc.UltraGroupBox ugLayout;
        private Infragistics.Win.Misc.UltraGroupBox ugMetodo;
        private System.Windows.Forms.FolderBrowserDialog CarpetaTrabajo;
        /// <summary>
        /// PDF-method editor. Its BloquearNombre flag tells btAceptarP_Click whether to replace the
        /// selected method (true) or add a new one (false).
        /// </summary>
        private fenvavik.PluginModels.Controles.ControlProductPDFModel controlProductPDFModel1;
        private Infragistics.Win.Misc.UltraGroupBox ugEdionRelaciones;
        /// <summary>
        /// Holds the method names offered when a relation is added, in the same order as
        /// m_Config.Metodos.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMetodoPDF;
        private Infragistics.Win.Misc.UltraButton bEliminarLayout;
        private Infragistics.Win.Misc.UltraButton bModificarLayout;
        private Infragistics.Win.Misc.UltraButton bNuevoLayout;
        private Infragistics.Win.Misc.UltraButton bAceptarLayout;
        private Infragistics.Win.Misc.UltraButton bCancelarLayout;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion declaraciones

        #region constructores
        /// <summary>
        /// The order of calls matters. Controls must exist before anything fills them. LoadConfig
        /// must run before Config_Form so the lists show the saved data. The Neutro calls come last
        /// because refreshing the lists selects an item and raises SelectedIndexChanged, which
        /// leaves each editor in Seleccion.
        /// </summary>
        public FormConfig(DataSet ds)
		{
			InitializeComponent();

			//Rellenamos los productos, ponemos los valores más comunes como defecto y mostramos 
			//la configuración
			RellenarProductos(ds);
		    // If the file is missing, m_Config keeps the empty Config from its field initializer.
		    // If deserialisation fails with a serialisation or invocation error, m_Config is left
		    // null.
		    LoadConfig();
			Config_Form();

		    // Overrides the Seleccion state that the list refreshes in Config_Form set through
		    // SelectedIndexChanged.
		    PulsadoLayout(FormConfig.PulsadoBoton.Neutro);
            PulsadoMetodoPDF(FormConfig.PulsadoBoton.Neutro);
		}

        /// <summary>
        /// Loads the stored configuration without creating any controls. Only members that do not
        /// touch controls, such as GetConfig, rely on this instance.
        /// </summary>
        public FormConfig()
        {
			LoadConfig();
        }
		#endregion constructores

		#region Finalizador

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call. When called from
			// finalization, only the base class cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Finalizador

	
		#region Métodos Públicos
		
		/// <summary>
		/// Dairá la configuración
		/// </summary>
		/// <returns></returns>
		public Config GetConfig()
		{
			// Returns the form's own Config object, not a copy. Edits made in the form after this
			// call show up in the returned object. It can be null after a failed LoadConfig.
			return m_Config;
		}

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Carga el archivo de configuración cfg, y lo deserializa
        /// </summary>
        /// <returns>trur o false si está correcto o no</returns>
		private bool LoadConfig()
		{
			// CodeBase is a URI, so the directory comes back with a scheme part ahead of the first
			// backslash. The next line drops everything up to and including that backslash, so
			// file:\C:\app becomes C:\app.
			string s=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().CodeBase.ToString());
            s = s.Substring(s.IndexOf(@"\", 0) + 1);

            // With no file, it returns false and leaves m_Config unchanged.
            if (!System.IO.File.Exists(s + "\\configModelPDF.cfg")) return false;

			// FileShare.None blocks any other open of the file while it is being read.
			FileStream fs = System.IO.File.Open(s + "\\configModelPDF.cfg",System.IO.FileMode.Open,System.IO.FileAccess.Read,FileShare.None);

			//Para Deserializar
			XmlSerializer s1 = new XmlSerializer(typeof(Config));
			// From here on, m_Config is only non-null if deserialisation succeeds or the
			// InvalidOperationException branch replaces it.
			m_Config=null;
			try
			{
				// XmlSerializer reports malformed or mismatched XML as InvalidOperationException.
				// That case is handled below by starting over with an empty Config.
				m_Config=(Config) s1.Deserialize(fs);
			}
			catch(System.Runtime.Serialization.SerializationException)
			{
				fs.Close();				
				return false;
			}
			catch(System.Reflection.TargetInvocationException)
			{
				fs.Close();				
				return false;
			}
			catch(InvalidOperationException)
			{
				fs.Close();
				// Only this failure path restores an empty Config. The two earlier catches return
				// with m_Config still null.
				m_Config=new Config();
				return false;
			}
			fs.Close();
			return true;
		}
		
		
        /// <summary>
        /// Graba el archivo cfg, pero antes lo serializa
        /// </summary>
        /// <returns>true o false si esta correcto o no</returns>
		private bool SaveConfig()
		{
            // Uses the same folder derivation as LoadConfig, so saving writes to the same file
            // that loading reads.
            string s = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().CodeBase.ToString());
			s=s.Substring(s.IndexOf(@"\",0)+1);

            FileStream fs = null;
			try
			{
                // FileMode.Create overwrites any existing file, so the saved file holds only the
                // current m_Config.
                fs = System.IO.File.Open(s + "\\configModelPDF.cfg", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
             

				//Para serializar
				XmlSerializer s1 = new XmlSerializer(typeof(Config));
				s1.Serialize(fs, m_Config);
				fs.Close();

            }
            catch(Exception ex)
            {
                // The stream may still be null if File.Open itself threw. Any failure is shown to
                // the user and reported as false.
                if (fs != null)
                    fs.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
		    return true;
		}


        /// <summary>
        /// Carga los datos en el formulario de la configuración
        /// </summary>
        private void Config_Form()
        {
            // The ticket check box and the working folder start from fixed values here; they are
            // not read from m_Config.
            chkTicket.Checked = true;
            txtCarpetaTrabajo.Text = @"c:\";

		    // Each list refresh also selects its last item, which loads that item into the
		    // matching editor through SelectedIndexChanged.
		    ActualizarListaLayout();
		    ActualizarListaMetodosPDF();
			RellenarRelaciones();
        }


        /// <summary>
        /// Guarda el estado de los datos del formulario en la Config
        /// </summary>
        private void Form_Config()
        {
			//Recogemos la configuración del formulario
			if(m_Config==null)
				m_Config=new Config();
			
			// Only the relations are copied here. Layouts and methods were already changed in
			// place inside m_Config by their Aceptar and Eliminar handlers. If ObtenerRelaciones
			// returns null, the stored relations become null.
			m_Config.Relaciones=ObtenerRelaciones();
        }
		
	
		#endregion Métodos Privados

        #region Zona de relaciones

        /// <summary>
        /// Rellena el Grid con losproductos del Dataset
        /// </summary>
        /// <param name="ds"></param>
        private void RellenarProductos(DataSet ds)
		{
			// Binding the DataSet makes its columns the ones cmdAñadirRelacion_Click reads by
			// position.
			GridProductos.DataSource=ds ;
		}


        /// <summary>
        /// Elimina la Relacion del Grid dependiendo de su código de producto
        /// </summary>
        /// <param name="strCodProduct"></param>
        private void EliminarRelacion(string strCodProduct)
		{
			if(Relaciones.Rows.Count>0)
			{
				// Walks backwards so that removing a row does not shift rows still to be checked.
				// Every row with the matching code is removed, not just the first.
				for(int x=Relaciones.Rows.Count-1;x>-1;x--)
				{
					if(Relaciones.Rows[x]["CodProduct"].ToString()==strCodProduct)
						Relaciones.Rows.Remove(Relaciones.Rows[x]); 				
				}
				// Rebinds the grid to the same source after rows were removed from it.
				GridRelaciones.DataSource=Relaciones;
			}
		}

        #endregion Zona de relaciones


        #region Zona ListaMetodoPDF
        /// <summary>
        /// comprueba si existe un MetodoPDF por su nombre que se le pasan por lo parámetros
        /// </summary>
        /// <param name="nombreMetodoPDF">Nombre del MetodoPDF a comprobar</param>
        /// <returns>True si existe un MetodoPDF con el mismo nombre</returns>
        private bool ExisteMetodoPDF(string nombreMetodoPDF)
        {
            bool existe = false;
            if (m_Config != null && m_Config.Metodos != null)
            {
               // The loop ends at the first match. Names are compared with ==, so the match is
               // exact and case-sensitive. A null m_Config or a null Metodos gives false.
               for (int x = 0; x < m_Config.Metodos.Count && existe == false; x++)
               {
                   if (((PelbeRa.Configuracion.ProductPDF2) (m_Config.Metodos[x])).Nombre == nombreMetodoPDF)
                       existe = true;
               }//for
            }//if
            return existe;
        }

        /// <summary>
        /// Comprueba si existe un MetodoPDF por su nombre y nos lo devuelve
        /// </summary>
        /// <param name="nombreMetodoPDF">Nombre del MetodoPDF a comprobar</param>
        /// <returns>El objeto Layout</returns>
        private PelbeRa.Configuracion.ProductPDF2 ObtenerMetodoPDF(string nombreMetodoPDF)
        {
            PelbeRa.Configuracion.ProductPDF2 obj = null;
            bool existe = false;
            if (m_Config != null && m_Config.Metodos != null)
            {
                // Returns the first method whose name matches exactly, or null. Because the
                // Aceptar handler rejects duplicate names for new methods, a name found through
                // the list normally maps to a single entry.
                for (int x = 0; x < m_Config.Metodos.Count && existe == false; x++)
                {
                    if (((PelbeRa.Configuracion.ProductPDF2)(m_Config.Metodos[x])).Nombre == nombreMetodoPDF)
                    {
                        existe = true;
                        obj = ((PelbeRa.Configuracion.ProductPDF2)(m_Config.Metodos[x]));
                    }
                }//for
            }//if
            return obj;
        }

        /// <summary>
        /// Saca la lista de MetodoPDF de la configuración
        /// </summary>
        /// <returns>Un array de String con la lista de nombre de MetodoPDF</returns>
        private string[] ObtenerListaMetodosPDF()
        {
            string[] lista = null;
            try
            {
                // If m_Config is null, the exception is caught below and null is returned. An
                // empty collection also gives null, not an empty array.
                if (m_Config.Metodos != null && m_Config.Metodos.Count > 0)
                {
                    lista = new string[m_Config.Metodos.Count];
                    for (int x = 0; x < m_Config.Metodos.Count; x++)
                    {
                        // Keeps the collection order, so list position x refers to
                        // m_Config.Metodos[x].
                        lista[x] = ((PelbeRa.Configuracion.ProductPDF2) m_Config.Metodos[x]).Nombre;
                    }
                }//if
            }//try
            catch (Exception)
            {
                return null;
            }
            return lista;
        }

        /// <summary>
        /// Actualiza la lista de MetodoPDF a añadir a las relaciones y en la lista de edición
        /// </summary>
        private void ActualizarListaMetodosPDF()
        {
            bool datos = false;
            // Both lists are rebuilt from scratch, so an earlier selection is not kept.
            cmbMetodoPDF.Items.Clear();
            lsteditorproductos.Items.Clear();
            string[] lista = null;
            lista = ObtenerListaMetodosPDF();
            if (lista != null && lista.Length > 0)
            {
               cmbMetodoPDF.Items.AddRange(lista);
               lsteditorproductos.Items.AddRange(lista);
               datos = true;
            }
            if (datos)
            {
                // Selects the last entry; with three methods that is index 2. On
                // lsteditorproductos this raises SelectedIndexChanged, which loads that method
                // into the editor and switches to Seleccion.
                lsteditorproductos.SelectedIndex = lista.Length - 1;
                cmbMetodoPDF.SelectedIndex = lista.Length - 1;
                lsteditorproductos.Enabled = true;
                cmbMetodoPDF.Enabled = true;
            }
            else
            {
                // With no methods, both controls are cleared and disabled, so no relation can be
                // added. PulsadoMetodoPDF(Neutro) later enables the edit list again.
                lsteditorproductos.SelectedIndex = -1;
                cmbMetodoPDF.SelectedIndex = -1;
                lsteditorproductos.Enabled = false;
                cmbMetodoPDF.Enabled = false;
            }
        }

        /// <summary>
        /// Habilita y estable los correctos valores de los MetodoPDF de la configuracion
        /// </summary>
        /// <param name="boton"></param>
        private void PulsadoMetodoPDF(PulsadoBoton boton)
        {
            // BloquearNombre is false for Nuevo and true for Modificar. That difference is how
            // btAceptarP_Click decides between adding and replacing.
            switch (boton)
            {
                case PulsadoBoton.Neutro:
                    btNuevo.Enabled = true;
                    btmodificar.Enabled = false;
                    btEliminar.Enabled = false;
                    lsteditorproductos.Enabled = true;
                    btAceptarP.Enabled = false;
                    btCancelarP.Enabled = false; 
                    controlProductPDFModel1.Enabled = false;
                    break;
                case PulsadoBoton.Nuevo:
                    btmodificar.Enabled = false;
                    btEliminar.Enabled = false;
                    btAceptarP.Enabled = true;
                    btCancelarP.Enabled = true;
                    controlProductPDFModel1.Enabled = true;
                    lsteditorproductos.Enabled = false;
                    btNuevo.Enabled = false;
                    controlProductPDFModel1.BloquearNombre = false;
                    break;
                // Seleccion leaves the list enabled, so the user can keep picking items. Cancelar
                // is enabled so the user can return to Neutro, where Nuevo is available again.
                case PulsadoBoton.Seleccion:
                    btNuevo.Enabled = false;
                    controlProductPDFModel1.Enabled = false;
                    btAceptarP.Enabled = false;
                    btCancelarP.Enabled = true;
                    btmodificar.Enabled = true;
                    btEliminar.Enabled = true;
                    break;
                case PulsadoBoton.Modificar:
                    btNuevo.Enabled = false;
                    btmodificar.Enabled = false;
                    btEliminar.Enabled = false;
                    btCancelarP.Enabled = true;
                    btAceptarP.Enabled = true;
                    controlProductPDFModel1.Enabled = true;
                    controlProductPDFModel1.BloquearNombre = true;
                    lsteditorproductos.Enabled = false;
                    break;
                // Eliminar, Aceptar and Cancelar all recurse once into Neutro, which re-enables
                // the list even if ActualizarListaMetodosPDF disabled it for being empty.
                case PulsadoBoton.Eliminar:
                    PulsadoMetodoPDF(PulsadoBoton.Neutro);
                    break;
                case PulsadoBoton.Aceptar:
                    PulsadoMetodoPDF(PulsadoBoton.Neutro);
                    break;
                case PulsadoBoton.Cancelar:
                    PulsadoMetodoPDF(PulsadoBoton.Neutro);
                    break;
            }
        }

        #endregion Zona ListaMetodoPDF

        #region Zona Lista Layout

        /// <summary>
        /// comprueba si existe un layout por su nombre que se le pasan por lo parámetros
        /// </summary>
        /// <param name="nombreLayout">Nombre del layout a comprobar</param>
        /// <returns>True si existe un layout con el mismo nombre</returns>
        private bool ExisteLayout(string nombreLayout)
        {
            bool existe = false;
            if (m_Config != null && m_Config.Layouts != null)
            {
                // Same exact, first-match search as ExisteMetodoPDF, applied to layout names.
                for (int x = 0; x < m_Config.Layouts.Count && existe == false; x++)
                {
                    if (((Layout)(m_Config.Layouts[x])).LayoutName == nombreLayout)
                        existe = true;
                }//for
            }//if
            return existe;
        }

        /// <summary>
        /// Comprueba si existe un Layout por su nombre y nos lo devuelve
        /// </summary>
        /// <param name="nombreLayout">Nombre del layout a comprobar</param>
        /// <returns>El objeto Layout</returns>
        private Layout ObtenerLayout(string nombreLayout)
        {
            Layout obj = null;
            bool existe = false;
            if (m_Config != null && m_Config.Layouts != null)
            {
                // Returns the first layout with this exact name, or null. The caller passes the
                // list box text, so lookup is by name, not by position.
                for (int x = 0; x < m_Config.Layouts.Count && existe == false; x++)
                {
                    if (((Layout) (m_Config.Layouts[x])).LayoutName == nombreLayout) {
                        existe = true;
                        obj = ((Layout) (m_Config.Layouts[x]));
                    }
                }//for
            }//if
            return obj;
        }

        /// <summary>
        /// Saca la lista de Layouts de la configuración
        /// </summary>
        /// <returns>Un array de String con la lista de nombre de Layaut</returns>
        private string[] ObtenerListaLayout()
        {
            string [] lista=null;
            try
            {
                // If m_Config is null, the exception is swallowed and lista stays null. Callers
                // treat null the same as an empty list.
                if (m_Config.Layouts != null && m_Config.Layouts.Count > 0)
                {
                    lista = new string[m_Config.Layouts.Count];
                    for (int x = 0; x < m_Config.Layouts.Count; x++)
                    {
                        // Keeps the collection order, so list position x refers to
                        // m_Config.Layouts[x].
                        lista[x]=((Layout) m_Config.Layouts[x]).LayoutName;
                    }
                }//if
            }//try
            catch (Exception)
            {
               
            }
            return lista;
        }

        /// <summary>
        /// Actualiza la lista de Layouts a añadir a las relaciones y en la lista de edición
        /// </summary>
        private void ActualizarListaLayout()
        {
            bool datos = false;
            cmbLayout.Items.Clear();
            lstEdicionLayout.Items.Clear();
            string[] lista = null;
            lista=ObtenerListaLayout();
            if (lista != null && lista.Length > 0)
            {
                cmbLayout.Items.AddRange(lista);
                lstEdicionLayout.Items.AddRange(lista);
                datos = true;
            }//if
            if (datos)
            {
                // Selects the last layout. On lstEdicionLayout this raises SelectedIndexChanged,
                // which loads it into the layout editor and switches to Seleccion.
                lstEdicionLayout.SelectedIndex = lista.Length - 1;
                cmbLayout.SelectedIndex = lista.Length - 1;
                lstEdicionLayout.Enabled = true;
                cmbLayout.Enabled = true;
            }//if
            else
            {
                // With no layouts, both controls are cleared and disabled. PulsadoLayout(Neutro)
                // later enables the edit list again.
                lstEdicionLayout.SelectedIndex = -1;
                cmbLayout.SelectedIndex = -1;
                lstEdicionLayout.Enabled = false;
                cmbLayout.Enabled = false;
            }
        }

        /// <summary>
        /// Habilita y estable los correctos valores de los layouts de la configuracion
        /// </summary>
        /// <param name="boton"></param>
        private void PulsadoLayout(PulsadoBoton boton)
        {
            // Mirrors PulsadoMetodoPDF for the layout buttons. BloquearNombre is false for Nuevo
            // and true for Modificar, and bAceptarLayout_Click relies on that flag.
            switch (boton)
            {
                case PulsadoBoton.Neutro:
                    bNuevoLayout.Enabled = true;
                    bModificarLayout.Enabled = false;
                    bEliminarLayout.Enabled = false;
                    lstEdicionLayout.Enabled = true;
                    bAceptarLayout.Enabled = false;
                    bCancelarLayout.Enabled = false;
                    controlLayoutModel1.Enabled = false;
                    break;
                case PulsadoBoton.Nuevo:
                    bModificarLayout.Enabled = false;
                    bEliminarLayout.Enabled = false;
                    bAceptarLayout.Enabled = true;
                    bCancelarLayout.Enabled = true;
                    controlLayoutModel1.Enabled = true;
                    lstEdicionLayout.Enabled = false;
                    bNuevoLayout.Enabled = false;
                    controlLayoutModel1.BloquearNombre = false;
                    break;
                case PulsadoBoton.Seleccion:
                    bNuevoLayout.Enabled = false;
                    controlLayoutModel1.Enabled =false;
                    bAceptarLayout.Enabled = false;
                    bCancelarLayout.Enabled = true;
                    bModificarLayout.Enabled = true;
                    bEliminarLayout.Enabled = true;
                    break;
                case PulsadoBoton.Modificar:
                    bNuevoLayout.Enabled = false;
                    bModificarLayout.Enabled = false;
                    bEliminarLayout.Enabled = false;
                    bCancelarLayout.Enabled = true;
                    bAceptarLayout.Enabled = true;
                    controlLayoutModel1.Enabled = true;
                    controlLayoutModel1.BloquearNombre = true;
                    lstEdicionLayout.Enabled = false;
                    break;
                // Each of these three states ends in Neutro, where only Nuevo and the list are
                // usable.
                case PulsadoBoton.Eliminar:
                    PulsadoLayout(PulsadoBoton.Neutro);
                    break;
                case PulsadoBoton.Aceptar:
                    PulsadoLayout(PulsadoBoton.Neutro);
                    break;
                case PulsadoBoton.Cancelar:
                    PulsadoLayout(PulsadoBoton.Neutro);
                    break;
            }
        }           

        #endregion    

        #region Zona de relaciones

        /// <summary>
        /// Rellena el grid de relaciones con relaciones con los datos de la configuración
        /// </summary>
		private void RellenarRelaciones()
		{
			try
			{
				// Each stored relation is expected to hold five strings, in the column order of
				// Relaciones.
				if(m_Config==null)return;
				if(m_Config.Relaciones==null)return;
				if(m_Config.Relaciones.Length==0)return;
				object [] a=null;
				for(int x=0;x<m_Config.Relaciones.Length;x++)
				{
					// A row with fewer than five entries throws, and the catch below stops the
					// loading. Rows already added stay in the grid.
					a=new object[5];
					for(int y=0;y<5;y++)
					{
						a[y]=m_Config.Relaciones[x][y];
					}
					// Rows are appended without clearing first. This runs once, from Config_Form
					// in the constructor.
					Relaciones.Rows.Add(a);
				}
			}
			catch(Exception){}
		}

        /// <summary>
        /// Obtiene las relaciones del Grid
        /// </summary>
        /// <returns></returns>
		public string [][] ObtenerRelaciones()
		{
			string [][] Lista=null;
			string[] fila=null;
			try
			{
            	if(Relaciones.Rows.Count>0)
				{
					// Any cell that is not a string, such as an empty or null value, makes the
					// cast throw, and the whole result becomes null. With no rows, the result is
					// also null.
					Lista=new string[Relaciones.Rows.Count][];
					for(int y=0;y<Relaciones.Rows.Count;y++)
					{
						fila=new string[5];
						fila[0]=(string)(Relaciones.Rows[y][0]);
						fila[1]=(string)(Relaciones.Rows[y][1]);
						fila[2]=(string)(Relaciones.Rows[y][2]);
						fila[3]=(string)(Relaciones.Rows[y][3]);
						fila[4]=(string)(Relaciones.Rows[y][4]);
						Lista[y]=fila;
					} 
				}
			}
			catch(Exception)
			{
				return null;
			}
			return Lista;
		}
		#endregion Zona de relaciones

		#region Validaciones

        /// <summary>
        /// Comporbamos si existe un PrductoPDF en las relaciones
        /// </summary>
        /// <param name="strCodProduct"></param>
        /// <returns></returns>
		private bool ExisteProductoFenvavik(string strCodProduct)
		{
		   bool existe=false;
		   // Compares the displayed cell text and stops at the first match.
		   for(int x=0;existe==false&&x<GridRelaciones.Rows.Count;x++)
				if(GridRelaciones.Rows[x].Cells["CodProduct"].Text==strCodProduct) existe=true;
		   return existe;
		}


        /// <summary>
        /// realiza todas las validaciones de la configuración
        /// </summary>
        /// <returns></returns>
        public bool Valid()
        {
            // Only the working folder is checked. Layouts and methods are validated separately
            // when their editors accept a change.
            return ValidPath();
        }

        /// <summary>
        /// Valida si la carpeta de trabajo está en blanco o no existe
        /// </summary>
        /// <returns></returns>
        public bool ValidPath()
        {
            // An empty path, or a path whose directory does not exist right now, fails the check.
            if (txtCarpetaTrabajo.Text == "")
                return false;
            if (!System.IO.Directory.Exists(txtCarpetaTrabajo.Text))
                return false;
            return true;
        }

        /// <summary>
        /// Abre el buscador de directorios y aplica los cambios sobre el cuadro de texto de carpetageneral
        /// </summary>
        public void BuscarCarpetaGeneral()
        {
            // Opens the dialog on the current folder only if that folder exists. Otherwise the
            // dialog keeps its previous or default path.
            if (txtCarpetaTrabajo.Text != "" && System.IO.Directory.Exists(txtCarpetaTrabajo.Text))
                CarpetaTrabajo.SelectedPath = txtCarpetaTrabajo.Text;
            // The text box changes only when the user confirms with OK.
            if(CarpetaTrabajo.ShowDialog()==DialogResult.OK)
                txtCarpetaTrabajo.Text = CarpetaTrabajo.SelectedPath;
        }

		#endregion Validaciones

		#region Código generado por el diseñador de Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CodProduct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Metodo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Layout");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CodProduct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Metodo");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Layout");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugEdionRelaciones = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdAñadirRelacion = new Infragistics.Win.Misc.UltraButton();
            this.cmdEliminarRelacion = new Infragistics.Win.Misc.UltraButton();
            this.cmbMetodoPDF = new System.Windows.Forms.ComboBox();
            this.lblMetodo = new Infragistics.Win.Misc.UltraLabel();
            this.lblLayout = new Infragistics.Win.Misc.UltraLabel();
            this.cmbLayout = new System.Windows.Forms.ComboBox();
            this.GridRelaciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Relaciones = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.GridProductos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugLayout = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlLayoutModel1 = new fenvavik.PluginModels.Controles.ControlLayoutModel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bEliminarLayout = new Infragistics.Win.Misc.UltraButton();
            this.bModificarLayout = new Infragistics.Win.Misc.UltraButton();
            this.bNuevoLayout = new Infragistics.Win.Misc.UltraButton();
            this.bAceptarLayout = new Infragistics.Win.Misc.UltraButton();
            this.bCancelarLayout = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lstEdicionLayout = new System.Windows.Forms.ListBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBoxEdicion = new Infragistics.Win.Misc.UltraGroupBox();
            this.btEliminar = new Infragistics.Win.Misc.UltraButton();
            this.btmodificar = new Infragistics.Win.Misc.UltraButton();
            this.btNuevo = new Infragistics.Win.Misc.UltraButton();
            this.btAceptarP = new Infragistics.Win.Misc.UltraButton();
            this.btCancelarP = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1ListaProductos = new Infragistics.Win.Misc.UltraGroupBox();
            this.lsteditorproductos = new System.Windows.Forms.ListBox();
            this.ugMetodo = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlProductPDFModel1 = new fenvavik.PluginModels.Controles.ControlProductPDFModel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugConfiguracionAvanzada = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbCarpetaTrabajoGeneral = new Infragistics.Win.Misc.UltraButton();
            this.lblCarpteaTrabajo = new Infragistics.Win.Misc.UltraLabel();
            this.txtCarpetaTrabajo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkTicket = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAplicar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.CarpetaTrabajo = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugEdionRelaciones)).BeginInit();
            this.ugEdionRelaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridRelaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Relaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridProductos)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLayout)).BeginInit();
            this.ugLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEdicion)).BeginInit();
            this.ultraGroupBoxEdicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1ListaProductos)).BeginInit();
            this.ultraGroupBox1ListaProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugMetodo)).BeginInit();
            this.ugMetodo.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugConfiguracionAvanzada)).BeginInit();
            this.ugConfiguracionAvanzada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarpetaTrabajo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ugEdionRelaciones);
            this.ultraTabPageControl1.Controls.Add(this.GridRelaciones);
            this.ultraTabPageControl1.Controls.Add(this.GridProductos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(868, 702);
            // 
            // ugEdionRelaciones
            // 
            this.ugEdionRelaciones.Controls.Add(this.cmdAñadirRelacion);
            this.ugEdionRelaciones.Controls.Add(this.cmdEliminarRelacion);
            this.ugEdionRelaciones.Controls.Add(this.cmbMetodoPDF);
            this.ugEdionRelaciones.Controls.Add(this.lblMetodo);
            this.ugEdionRelaciones.Controls.Add(this.lblLayout);
            this.ugEdionRelaciones.Controls.Add(this.cmbLayout);
            this.ugEdionRelaciones.Location = new System.Drawing.Point(24, 216);
            this.ugEdionRelaciones.Name = "ugEdionRelaciones";
            this.ugEdionRelaciones.Size = new System.Drawing.Size(808, 112);
            this.ugEdionRelaciones.SupportThemes = false;
            this.ugEdionRelaciones.TabIndex = 16;
            this.ugEdionRelaciones.Text = "Editar Relaciones";
            this.ugEdionRelaciones.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // cmdAñadirRelacion
            // 
            this.cmdAñadirRelacion.Location = new System.Drawing.Point(400, 32);
            this.cmdAñadirRelacion.Name = "cmdAñadirRelacion";
            this.cmdAñadirRelacion.Size = new System.Drawing.Size(112, 24);
            this.cmdAñadirRelacion.TabIndex = 10;
            this.cmdAñadirRelacion.Text = "Añadir";
            this.cmdAñadirRelacion.Click += new System.EventHandler(this.cmdAñadirRelacion_Click);
            // 
            // cmdEliminarRelacion
            // 
            this.cmdEliminarRelacion.Location = new System.Drawing.Point(400, 64);
            this.cmdEliminarRelacion.Name = "cmdEliminarRelacion";
            this.cmdEliminarRelacion.Size = new System.Drawing.Size(112, 24);
            this.cmdEliminarRelacion.TabIndex = 11;
            this.cmdEliminarRelacion.Text = "Eliminar";
            this.cmdEliminarRelacion.Click += new System.EventHandler(this.cmdEliminarRelacion_Click);
            // 
            // cmbMetodoPDF
            // 
            this.cmbMetodoPDF.Location = new System.Drawing.Point(128, 32);
            this.cmbMetodoPDF.Name = "cmbMetodoPDF";
            this.cmbMetodoPDF.Size = new System.Drawing.Size(232, 21);
            this.cmbMetodoPDF.TabIndex = 12;
            // 
            // lblMetodo
            // 
            this.lblMetodo.Location = new System.Drawing.Point(16, 32);
            this.lblMetodo.Name = "lblMetodo";
            this.lblMetodo.Size = new System.Drawing.Size(104, 24);
            this.lblMetodo.TabIndex = 13;
            this.lblMetodo.Text = "Metodo";
            // 
            // lblLayout
            // 
            this.lblLayout.Location = new System.Drawing.Point(16, 72);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(96, 16);
            this.lblLayout.TabIndex = 14;
            this.lblLayout.Text = "Layout";
            // 
            // cmbLayout
            // 
            this.cmbLayout.Location = new System.Drawing.Point(136, 72);
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(224, 21);
            this.cmbLayout.TabIndex = 15;
            // 
            // GridRelaciones
            // 
            this.GridRelaciones.DataSource = this.Relaciones;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.GridRelaciones.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.GridRelaciones.Location = new System.Drawing.Point(16, 336);
            this.GridRelaciones.Name = "GridRelaciones";
            this.GridRelaciones.Size = new System.Drawing.Size(816, 264);
            this.GridRelaciones.TabIndex = 9;
            this.GridRelaciones.Text = "Relaciones";
            ultraGridColumn1.Header.Caption = "Codigo de producto";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 116;
            ultraGridColumn2.Header.Caption = "Nombre";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 177;
            ultraGridColumn3.Header.Caption = "Descripción";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 197;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 173;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 127;
            // 
            // Relaciones
            // 
            this.Relaciones.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            // 
            // GridProductos
            // 
            this.GridProductos.Location = new System.Drawing.Point(22, 39);
            this.GridProductos.Name = "GridProductos";
            this.GridProductos.Size = new System.Drawing.Size(816, 160);
            this.GridProductos.TabIndex = 8;
            this.GridProductos.Text = "Productos";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugLayout);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(868, 702);
            // 
            // ugLayout
            // 
            this.ugLayout.Controls.Add(this.controlLayoutModel1);
            this.ugLayout.Location = new System.Drawing.Point(384, 0);
            this.ugLayout.Name = "ugLayout";
            this.ugLayout.Size = new System.Drawing.Size(424, 696);
            this.ugLayout.SupportThemes = false;
            this.ugLayout.TabIndex = 17;
            this.ugLayout.Text = "Layout";
            this.ugLayout.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // controlLayoutModel1
            // 
            this.controlLayoutModel1.BloquearNombre = false;
            this.controlLayoutModel1.Location = new System.Drawing.Point(40, 48);
            this.controlLayoutModel1.Name = "controlLayoutModel1";
            this.controlLayoutModel1.Nombre = "";
            this.controlLayoutModel1.PageSize = new System.Drawing.Size(0, 0);
            this.controlLayoutModel1.SangriaSize = new System.Drawing.Size(0, 0);
            this.controlLayoutModel1.SeparationSize = new System.Drawing.Size(0, 0);
            this.controlLayoutModel1.Size = new System.Drawing.Size(312, 568);
            this.controlLayoutModel1.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.bEliminarLayout);
            this.ultraGroupBox1.Controls.Add(this.bModificarLayout);
            this.ultraGroupBox1.Controls.Add(this.bNuevoLayout);
            this.ultraGroupBox1.Controls.Add(this.bAceptarLayout);
            this.ultraGroupBox1.Controls.Add(this.bCancelarLayout);
            this.ultraGroupBox1.Location = new System.Drawing.Point(16, 16);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(184, 208);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 16;
            this.ultraGroupBox1.Text = "Opciones de edición";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // bEliminarLayout
            // 
            this.bEliminarLayout.Location = new System.Drawing.Point(16, 96);
            this.bEliminarLayout.Name = "bEliminarLayout";
            this.bEliminarLayout.Size = new System.Drawing.Size(152, 24);
            this.bEliminarLayout.TabIndex = 2;
            this.bEliminarLayout.Text = "Eliminar";
            this.bEliminarLayout.Click += new System.EventHandler(this.bEliminarLayout_Click);
            // 
            // bModificarLayout
            // 
            this.bModificarLayout.Location = new System.Drawing.Point(16, 64);
            this.bModificarLayout.Name = "bModificarLayout";
            this.bModificarLayout.Size = new System.Drawing.Size(152, 24);
            this.bModificarLayout.TabIndex = 1;
            this.bModificarLayout.Text = "Modificar";
            this.bModificarLayout.Click += new System.EventHandler(this.bModificarLayout_Click);
            // 
            // bNuevoLayout
            // 
            this.bNuevoLayout.Location = new System.Drawing.Point(16, 32);
            this.bNuevoLayout.Name = "bNuevoLayout";
            this.bNuevoLayout.Size = new System.Drawing.Size(152, 24);
            this.bNuevoLayout.TabIndex = 0;
            this.bNuevoLayout.Text = "Nuevo";
            this.bNuevoLayout.Click += new System.EventHandler(this.bNuevoLayout_Click);
            // 
            // bAceptarLayout
            // 
            this.bAceptarLayout.Location = new System.Drawing.Point(16, 128);
            this.bAceptarLayout.Name = "bAceptarLayout";
            this.bAceptarLayout.Size = new System.Drawing.Size(152, 24);
            this.bAceptarLayout.TabIndex = 6;
            this.bAceptarLayout.Text = "Aceptar";
            this.bAceptarLayout.Click += new System.EventHandler(this.bAceptarLayout_Click);
            // 
            // bCancelarLayout
            // 
            this.bCancelarLayout.Location = new System.Drawing.Point(16, 160);
            this.bCancelarLayout.Name = "bCancelarLayout";
            this.bCancelarLayout.Size = new System.Drawing.Size(152, 24);
            this.bCancelarLayout.TabIndex = 7;
            this.bCancelarLayout.Text = "Cancelar";
            this.bCancelarLayout.Click += new System.EventHandler(this.bCancelarLayout_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Controls.Add(this.lstEdicionLayout);
            this.ultraGroupBox2.Location = new System.Drawing.Point(16, 240);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(184, 184);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 15;
            this.ultraGroupBox2.Text = "Lista de Layout";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lstEdicionLayout
            // 
            this.lstEdicionLayout.Location = new System.Drawing.Point(16, 32);
            this.lstEdicionLayout.Name = "lstEdicionLayout";
            this.lstEdicionLayout.Size = new System.Drawing.Size(152, 134);
            this.lstEdicionLayout.TabIndex = 4;
            this.lstEdicionLayout.SelectedIndexChanged += new System.EventHandler(this.lstEdicionLayout_SelectedIndexChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBoxEdicion);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1ListaProductos);
            this.ultraTabPageControl3.Controls.Add(this.ugMetodo);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(868, 702);
            // 
            // ultraGroupBoxEdicion
            // 
            this.ultraGroupBoxEdicion.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxEdicion.Controls.Add(this.btEliminar);
            this.ultraGroupBoxEdicion.Controls.Add(this.btmodificar);
            this.ultraGroupBoxEdicion.Controls.Add(this.btNuevo);
            this.ultraGroupBoxEdicion.Controls.Add(this.btAceptarP);
            this.ultraGroupBoxEdicion.Controls.Add(this.btCancelarP);
            this.ultraGroupBoxEdicion.Location = new System.Drawing.Point(16, 16);
            this.ultraGroupBoxEdicion.Name = "ultraGroupBoxEdicion";
            this.ultraGroupBoxEdicion.Size = new System.Drawing.Size(184, 208);
            this.ultraGroupBoxEdicion.SupportThemes = false;
            this.ultraGroupBoxEdicion.TabIndex = 14;
            this.ultraGroupBoxEdicion.Text = "Opciones de edición";
            this.ultraGroupBoxEdicion.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btEliminar
            // 
            this.btEliminar.Location = new System.Drawing.Point(16, 96);
            this.btEliminar.Name = "btEliminar";
            this.btEliminar.Size = new System.Drawing.Size(152, 24);
            this.btEliminar.TabIndex = 2;
            this.btEliminar.Text = "Eliminar";
            this.btEliminar.Click += new System.EventHandler(this.btEliminar_Click);
            // 
            // btmodificar
            // 
            this.btmodificar.Location = new System.Drawing.Point(16, 64);
            this.btmodificar.Name = "btmodificar";
            this.btmodificar.Size = new System.Drawing.Size(152, 24);
            this.btmodificar.TabIndex = 1;
            this.btmodificar.Text = "Modificar";
            this.btmodificar.Click += new System.EventHandler(this.btmodificar_Click);
            // 
            // btNuevo
            // 
            this.btNuevo.Location = new System.Drawing.Point(16, 32);
            this.btNuevo.Name = "btNuevo";
            this.btNuevo.Size = new System.Drawing.Size(152, 24);
            this.btNuevo.TabIndex = 0;
            this.btNuevo.Text = "Nuevo";
            this.btNuevo.Click += new System.EventHandler(this.btNuevo_Click);
            // 
            // btAceptarP
            // 
            this.btAceptarP.Location = new System.Drawing.Point(16, 128);
            this.btAceptarP.Name = "btAceptarP";
            this.btAceptarP.Size = new System.Drawing.Size(152, 24);
            this.btAceptarP.TabIndex = 6;
            this.btAceptarP.Text = "Aceptar";
            this.btAceptarP.Click += new System.EventHandler(this.btAceptarP_Click);
            // 
            // btCancelarP
            // 
            this.btCancelarP.Location = new System.Drawing.Point(16, 160);
            this.btCancelarP.Name = "btCancelarP";
            this.btCancelarP.Size = new System.Drawing.Size(152, 24);
            this.btCancelarP.TabIndex = 7;
            this.btCancelarP.Text = "Cancelar";
            this.btCancelarP.Click += new System.EventHandler(this.btCancelarP_Click);
            // 
            // ultraGroupBox1ListaProductos
            // 
            this.ultraGroupBox1ListaProductos.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1ListaProductos.Controls.Add(this.lsteditorproductos);
            this.ultraGroupBox1ListaProductos.Location = new System.Drawing.Point(16, 240);
            this.ultraGroupBox1ListaProductos.Name = "ultraGroupBox1ListaProductos";
            this.ultraGroupBox1ListaProductos.Size = new System.Drawing.Size(184, 184);
            this.ultraGroupBox1ListaProductos.SupportThemes = false;
            this.ultraGroupBox1ListaProductos.TabIndex = 13;
            this.ultraGroupBox1ListaProductos.Text = "Lista de Metodos";
            this.ultraGroupBox1ListaProductos.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lsteditorproductos
            // 
            this.lsteditorproductos.Location = new System.Drawing.Point(16, 32);
            this.lsteditorproductos.Name = "lsteditorproductos";
            this.lsteditorproductos.Size = new System.Drawing.Size(152, 134);
            this.lsteditorproductos.TabIndex = 4;
            this.lsteditorproductos.SelectedIndexChanged += new System.EventHandler(this.lsteditorproductos_SelectedIndexChanged);
            // 
            // ugMetodo
            // 
            this.ugMetodo.Controls.Add(this.controlProductPDFModel1);
            this.ugMetodo.Location = new System.Drawing.Point(382, 19);
            this.ugMetodo.Name = "ugMetodo";
            this.ugMetodo.Size = new System.Drawing.Size(442, 565);
            this.ugMetodo.SupportThemes = false;
            this.ugMetodo.TabIndex = 12;
            this.ugMetodo.Text = "Metodo";
            this.ugMetodo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // controlProductPDFModel1
            // 
            this.controlProductPDFModel1.Activado = true;
            this.controlProductPDFModel1.BloquearNombre = false;
            this.controlProductPDFModel1.Compresion = 85;
            this.controlProductPDFModel1.DobleCara = false;
            this.controlProductPDFModel1.Location = new System.Drawing.Point(8, 24);
            this.controlProductPDFModel1.Name = "controlProductPDFModel1";
            this.controlProductPDFModel1.Nombre = "ProductoPDF";
            this.controlProductPDFModel1.NombreBandeja = "";
            this.controlProductPDFModel1.NombreImpresora = "";
            this.controlProductPDFModel1.Paginacion = 5;
            this.controlProductPDFModel1.RutaDestino = "";
            this.controlProductPDFModel1.Size = new System.Drawing.Size(424, 536);
            this.controlProductPDFModel1.TabIndex = 0;
            this.controlProductPDFModel1.TipoCompresion = O2S.Components.PDF4NET.Graphics.Shapes.ImageCompression.ZLib;
            this.controlProductPDFModel1.TipoMetodo = PelbeRa.Configuracion.TipoTrabajo.PostscriptNuevo;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugConfiguracionAvanzada);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(868, 702);
            // 
            // ugConfiguracionAvanzada
            // 
            this.ugConfiguracionAvanzada.Controls.Add(this.cmbCarpetaTrabajoGeneral);
            this.ugConfiguracionAvanzada.Controls.Add(this.lblCarpteaTrabajo);
            this.ugConfiguracionAvanzada.Controls.Add(this.txtCarpetaTrabajo);
            this.ugConfiguracionAvanzada.Controls.Add(this.chkTicket);
            this.ugConfiguracionAvanzada.Location = new System.Drawing.Point(16, 24);
            this.ugConfiguracionAvanzada.Name = "ugConfiguracionAvanzada";
            this.ugConfiguracionAvanzada.Size = new System.Drawing.Size(832, 176);
            this.ugConfiguracionAvanzada.SupportThemes = false;
            this.ugConfiguracionAvanzada.TabIndex = 14;
            this.ugConfiguracionAvanzada.Text = "General a todos los productos";
            this.ugConfiguracionAvanzada.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // cmbCarpetaTrabajoGeneral
            // 
            this.cmbCarpetaTrabajoGeneral.Location = new System.Drawing.Point(656, 40);
            this.cmbCarpetaTrabajoGeneral.Name = "cmbCarpetaTrabajoGeneral";
            this.cmbCarpetaTrabajoGeneral.Size = new System.Drawing.Size(144, 24);
            this.cmbCarpetaTrabajoGeneral.TabIndex = 16;
            this.cmbCarpetaTrabajoGeneral.Text = "...";
            this.cmbCarpetaTrabajoGeneral.Click += new System.EventHandler(this.cmbCarpetaTrabajoGeneral_Click);
            // 
            // lblCarpteaTrabajo
            // 
            this.lblCarpteaTrabajo.Location = new System.Drawing.Point(24, 40);
            this.lblCarpteaTrabajo.Name = "lblCarpteaTrabajo";
            this.lblCarpteaTrabajo.Size = new System.Drawing.Size(120, 24);
            this.lblCarpteaTrabajo.TabIndex = 15;
            this.lblCarpteaTrabajo.Text = "Carpeta Trabajo";
            // 
            // txtCarpetaTrabajo
            // 
            this.txtCarpetaTrabajo.Location = new System.Drawing.Point(152, 40);
            this.txtCarpetaTrabajo.Name = "txtCarpetaTrabajo";
            this.txtCarpetaTrabajo.Size = new System.Drawing.Size(464, 21);
            this.txtCarpetaTrabajo.TabIndex = 14;
            // 
            // chkTicket
            // 
            this.chkTicket.Location = new System.Drawing.Point(24, 88);
            this.chkTicket.Name = "chkTicket";
            this.chkTicket.Size = new System.Drawing.Size(136, 32);
            this.chkTicket.TabIndex = 13;
            this.chkTicket.Text = "Ticket";
            this.chkTicket.CheckedChanged += new System.EventHandler(this.chkTicket_CheckedChanged);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Location = new System.Drawing.Point(456, 752);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(152, 24);
            this.cmdAceptar.TabIndex = 6;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdAplicar
            // 
            this.cmdAplicar.Location = new System.Drawing.Point(616, 752);
            this.cmdAplicar.Name = "cmdAplicar";
            this.cmdAplicar.Size = new System.Drawing.Size(144, 24);
            this.cmdAplicar.TabIndex = 5;
            this.cmdAplicar.Text = "Aplicar";
            this.cmdAplicar.Click += new System.EventHandler(this.cmdAplicar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(768, 752);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(120, 24);
            this.cmdCancelar.TabIndex = 4;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Location = new System.Drawing.Point(16, 8);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(872, 728);
            this.ultraTabControl1.TabIndex = 7;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Layout";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Metodos";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Avanzado";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab4,
            ultraTab2,
            ultraTab3});
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(868, 702);
            // 
            // FormConfig
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(904, 790);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdAplicar);
            this.Controls.Add(this.cmdCancelar);
            this.Name = "FormConfig";
            this.Text = "Configuración ModelPDF";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugEdionRelaciones)).EndInit();
            this.ugEdionRelaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridRelaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Relaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridProductos)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugLayout)).EndInit();
            this.ugLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEdicion)).EndInit();
            this.ultraGroupBoxEdicion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1ListaProductos)).EndInit();
            this.ultraGroupBox1ListaProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugMetodo)).EndInit();
            this.ugMetodo.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugConfiguracionAvanzada)).EndInit();
            this.ugConfiguracionAvanzada.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCarpetaTrabajo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Zona Relaciones

        /// <summary>
        /// Añade una tupla a las relaciones en el fichero de configuración
        /// </summary>
        private void cmdAñadirRelacion_Click(object sender, System.EventArgs e)
        {
            string CodProduct="";
            string Name="";
            string Description="";
            string Metodo = "";
            string Layout = "";
            // Checks happen in this order: method, then layout, then at least one selected
            // product. The first missing item shows its message, and nothing is added.
            if (cmbMetodoPDF.SelectedIndex == -1)
                System.Windows.Forms.MessageBox.Show("Tiene que tener selecionado MetodoPDF");
            else if (cmbLayout.SelectedIndex == -1)
                System.Windows.Forms.MessageBox.Show("Tiene que tener selecionado un Layout");
            else if (GridProductos.Selected.Rows.Count<1)
				System.Windows.Forms.MessageBox.Show("Tiene que tener selecionado un producto");
			else
			{
				object [] fila;
				// Every selected product gets the same method and layout. With three rows
				// selected, three relations are added.
				foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in GridProductos.Selected.Rows)
				{
					// Cells are read by position, so the DataSet column order decides which value
					// becomes the code, the name and the description.
					CodProduct=row.Cells[2].Text;
					Name=row.Cells[1].Text;
					Description=row.Cells[3].Text;
					Metodo = (string)cmbMetodoPDF.SelectedItem;
                    Layout = (string)cmbLayout.SelectedItem;
						
					// An existing relation for the same code is removed before the new one is
					// added. Adding therefore replaces, and each code keeps a single relation.
					if(ExisteProductoFenvavik(CodProduct))
						EliminarRelacion(CodProduct);

				    fila=new object[5];
					fila[0]=CodProduct;
					fila[1]=Name;
					fila[2]=Description;
					fila[3]=Metodo;
				    fila[4]=Layout;
				    
                    Relaciones.Rows.Add(fila);
				}
			}
		}


        /// <summary>
        /// Elimina una tupla de las relaciones en el fichero de configuración
        /// </summary>
		private void cmdEliminarRelacion_Click(object sender, System.EventArgs e)
		{
			// Row indices are copied out first, so the selected-rows collection is not enumerated
			// while rows are being removed.
			int[] indices = new int[GridRelaciones.Selected.Rows.Count];
			int n = 0;
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in GridRelaciones.Selected.Rows)
            {
                indices[n++] = row.Index;
            }
			// Removes from the highest index down so earlier removals do not shift later ones.
			Array.Sort(indices);
			// With rows 4, 1 and 2 selected, the sorted array is 1, 2, 4, and the rows are removed
			// as 4, then 2, then 1.
			for(int i = indices.Length - 1; i > -1; i--)
				Relaciones.Rows.RemoveAt(indices[i]);
		}
    #endregion Zona Relaciones

        #region General

        #region Zona Configuración general
        /// <summary>
        /// Cambio del estado del ticket
        /// </summary>
        private void chkTicket_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Busca el la ruta de la carpeta general
        /// </summary>
        private void cmbCarpetaTrabajoGeneral_Click(object sender, System.EventArgs e)
        {
            // The text box only changes if the user confirms a folder in the dialog.
            BuscarCarpetaGeneral();
        }
		#endregion Zona Configuración general

		/// <summary>
		/// Cancela la edición de la Configuración
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Closes without saving. Changes already made in m_Config stay in memory and can still
			// be read through GetConfig.
			Close();
		}

        /// <summary>
        /// Actualiza la configuración
        /// </summary>
		private void cmdAplicar_Click(object sender, System.EventArgs e)
		{
			// Saving only happens when the working folder is valid. Relations are copied into
			// m_Config before the file is written, so they are included in the save.
			if(Valid())
			{
				Form_Config();
				SaveConfig();
			}
			else
				System.Windows.Forms.MessageBox.Show("El campo carpeta de trabajo no es correcto");
		}


        /// <summary>
        /// Actualiza la configuración y cierra el formulario
        /// </summary>
		private void cmdAceptar_Click(object sender, System.EventArgs e)
		{
            // Same as Aplicar, but the form closes after saving.
            if (Valid())
			{
				Form_Config();
				SaveConfig();
				Close();
			}
			else
				System.Windows.Forms.MessageBox.Show("El campo carpeta de trabajo no es correcto");
        }
        #endregion General

        #region Zona de Lista Layout

        /// <summary>
        /// Ponemos el editor de layout en el estado New
        /// </summary>
        private void bNuevoLayout_Click(object sender, System.EventArgs e)
        {
            // Builds a starting layout with one page holding one line. The editor is given a
            // complete structure to show and edit.
            Layout la = new Layout();
            LayoutPage lp = new LayoutPage();
            LayoutLine ll = new LayoutLine();
            la.LayoutName = "Nuevo layout";
            lp.AddLayoutLine(ll);
            la.AddLayoutPage(lp);
            // The default name "Nuevo layout" must still pass the duplicate-name check when the
            // new layout is accepted.
            controlLayoutModel1.Establecer(la);
            PulsadoLayout(PulsadoBoton.Nuevo);
        }


        /// <summary>
        /// Ponemos el estado para modificar un layout seleccionado del editor de la lista de Layouts
        /// </summary>
        private void bModificarLayout_Click(object sender, System.EventArgs e)
        {
            PulsadoLayout(PulsadoBoton.Modificar);
        }


        /// <summary>
        /// Eliminamos un layout seleccionado en el editor de la lista de layouts que será la misma que la config
        /// </summary>
        private void bEliminarLayout_Click(object sender, System.EventArgs e)
        {
            if (lstEdicionLayout.SelectedIndex > -1)
            {
                // Removes by list position, which matches m_Config.Layouts order. Relations that
                // name this layout are not touched.
                m_Config.Layouts.RemoveAt(lstEdicionLayout.SelectedIndex);
                // The refresh reselects the last layout, which moves the editor to Seleccion. The
                // following Eliminar call then returns to Neutro.
                ActualizarListaLayout();
                PulsadoLayout(PulsadoBoton.Eliminar);
            }
            else
                System.Windows.Forms.MessageBox.Show("Se tiene que tener seleccionado un Layout");
        }


        /// <summary>
        /// Aceptamos la modificación cuando modificamos un layout o la adición de un nuevo layout
        /// </summary>
        private void bAceptarLayout_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Checks run in order: empty name, then the editor's own Valid, then the
                // mode-specific rules. Each failure shows a message and keeps the current state.
                if (controlLayoutModel1.Nombre == "")
                {
                    System.Windows.Forms.MessageBox.Show("El nombre del Layout no puede estar en blanco");
                    return;
                }
                if (!controlLayoutModel1.Valid())
                {
                    System.Windows.Forms.MessageBox.Show("Alguno de los campos de Layout no es correcto");
                    return;
                }
                // A locked name means Modificar: the layout at the selected list position is
                // replaced. The name cannot change, so the list text is not refreshed.
                if (controlLayoutModel1.BloquearNombre)//comporbaciones de modificar o inserción
                {
                    if (m_Config.Layouts != null)
                        m_Config.Layouts[lstEdicionLayout.SelectedIndex] = controlLayoutModel1.ObtenerConfiguracion();
                    PulsadoLayout(PulsadoBoton.Aceptar);
                }
                else
                {
                    // Only new layouts are checked for duplicate names. This keeps name-based
                    // lookups in ObtenerLayout unambiguous.
                    if (ExisteLayout(controlLayoutModel1.Nombre))
                    {
                        System.Windows.Forms.MessageBox.Show("Ya existe un Layout con el mismo nombre");
                        return;
                    }
                    // The new layout goes to the end of the collection, and the refresh then
                    // selects it as the last list item.
                    m_Config.Layouts.Add(controlLayoutModel1.ObtenerConfiguracion());
                    ActualizarListaLayout();
                    PulsadoLayout(PulsadoBoton.Aceptar);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Cancelamos en el estado en que estemos si es Nuevo, Modificar y cuando selecionamos La lista de layouts
        /// </summary>
        private void bCancelarLayout_Click(object sender, System.EventArgs e)
        {
            PulsadoLayout(PulsadoBoton.Cancelar);
        }


        /// <summary>
        /// Seleccionamos un layout si hacemos modificaicón o eliminación
        /// </summary>
        private void lstEdicionLayout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Lookup uses the selected text. Because the list is built from Layouts in order, the
            // text resolves to the layout at that position.
            Layout la = null;
            if (lstEdicionLayout.SelectedIndex > -1)
            {
                // An index of -1 arrives when the list is cleared during a refresh. That case is
                // ignored, and the editor keeps its content.
                la = ObtenerLayout(lstEdicionLayout.Text);
                controlLayoutModel1.Establecer(la);
                PulsadoLayout(PulsadoBoton.Seleccion);
            }
        }
        #endregion Zona de Lista Layout

        #region Zona Lista metodoPDF
        /// <summary>
        /// Ponemos en el editor de MetodoPDF en estado nuevo
        /// </summary>
        private void btNuevo_Click(object sender, System.EventArgs e)
        {
            // Starts from a new method with default settings except the name. That name must still
            // pass the duplicate-name check when accepted.
            PelbeRa.Configuracion.ProductPDF2 producto=new PelbeRa.Configuracion.ProductPDF2();
            producto.Nombre = "Nuevo Metodo";
            controlProductPDFModel1.EstablecerProducto(producto);
            PulsadoMetodoPDF(PulsadoBoton.Nuevo);
        }


        /// <summary>
        /// Ponemos en el editro en estado modificar
        /// </summary>
        private void btmodificar_Click(object sender, System.EventArgs e)
        {
            // Modificar locks the name, so btAceptarP_Click will replace the method at the
            // selected position instead of adding one.
            PulsadoMetodoPDF(PulsadoBoton.Modificar);
        }


        /// <summary>
        /// Eliminamos un producto seleccionado del editor de la lista de productospdf que será la misma que la config
        /// </summary>
        private void btEliminar_Click(object sender, System.EventArgs e)
        {
            if (lsteditorproductos.SelectedIndex > -1)
            {
                // Removes by list position, which matches m_Config.Metodos order. Relations that
                // name this method are not touched.
                m_Config.Metodos.RemoveAt(lsteditorproductos.SelectedIndex);
                ActualizarListaMetodosPDF();
                PulsadoMetodoPDF(PulsadoBoton.Eliminar);
            }
            else
                System.Windows.Forms.MessageBox.Show("se tiene que seleccionar un productoPDf para poder eliminarlos");

        }


        /// <summary>
        /// Aceptamos la modificación de un métodoPDF o de una nuevo MetodoPDF
        /// </summary>
        private void btAceptarP_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Checks run in order: empty name, then the editor's own Validar, then the
                // mode-specific rules. Each failure shows a message and keeps the current state.
                if (controlProductPDFModel1.Nombre == "")
                {
                    System.Windows.Forms.MessageBox.Show("El nombre del producto PDF no puede estar en blanco");
                    return;
                }
                if (!controlProductPDFModel1.Validar())
                {
                    System.Windows.Forms.MessageBox.Show("Alguno de los campos del proucto PDF no es correcto");
                    return;
                }
                // A locked name means Modificar: the method at the selected list position is
                // replaced, and the list text stays correct because the name is unchanged.
                if (controlProductPDFModel1.BloquearNombre)//comporbaciones de modificar o inserción
                {
                    if (m_Config.Metodos != null)
                        m_Config.Metodos[lsteditorproductos.SelectedIndex] = controlProductPDFModel1.ObtenerProducto();
                    PulsadoMetodoPDF(PulsadoBoton.Aceptar);
                }
                else
                {
                    // Only new methods are checked for duplicate names, so ObtenerMetodoPDF finds
                    // at most one match for a name added here.
                    if (ExisteMetodoPDF(controlProductPDFModel1.Nombre))
                    {
                        System.Windows.Forms.MessageBox.Show("Ya existe un producto PDF con el mismo nombre");
                        return;
                    }
                    // The new method is appended, and the refresh selects it as the last list item
                    // before the state returns to Neutro.
                    m_Config.Metodos.Add(controlProductPDFModel1.ObtenerProducto());
                    ActualizarListaMetodosPDF();
                    PulsadoMetodoPDF(PulsadoBoton.Aceptar);
                }
            }
            catch (Exception )
            {
            }
        }


        /// <summary>
        /// Cancelamos el estado de la edición
        /// </summary>
        private void btCancelarP_Click(object sender, System.EventArgs e)
        {
            // Returns to Neutro. The editor keeps showing the last loaded or edited values until
            // the next selection.
            PulsadoMetodoPDF(PulsadoBoton.Cancelar);
        }


        /// <summary>
        /// Seleccionamos un producto PDF si hacemos modificaicón o eliminación
        /// </summary>
        private void lsteditorproductos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PelbeRa.Configuracion.ProductPDF2 producto=null;
            if (lsteditorproductos.SelectedIndex > -1)
            {
                // Looks up the method by the selected text. Index -1, which arrives while the list
                // is being cleared, is ignored.
                producto = ObtenerMetodoPDF(lsteditorproductos.Text);
                controlProductPDFModel1.EstablecerProducto(producto);
                PulsadoMetodoPDF(PulsadoBoton.Seleccion);
            }
        }
        #endregion Zona Lista metodoPDF
    }
}
