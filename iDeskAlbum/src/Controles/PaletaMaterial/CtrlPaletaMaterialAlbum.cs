/*
 * Provides the album editor's side palette, with tabs for masks, cliparts, backgrounds (colour and
 * textures) and templates, and ties each tab to the shared view model and to the composition
 * editor. The host must call PrepararControl first. It stores the view, the editor and the desk
 * material list, reads the feature flags and size limits, hides or resizes the add buttons, and
 * fills each list's folder titles. CargarMaterial then fills the lists and category combos from
 * the model's catalogs, and EstablecerPagina follows the selected page to load templates and show
 * or hide tabs. Double clicks and combo changes push the choice to the view or the editor. The add
 * buttons run a wait-form job that saves picked images as PNG files and registers them in the
 * catalog, and the manage button rescans the catalog folders on disk.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using fenvavik.ProductModel.Material;
using fenvavik.CommonControls;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

using iDeskAlbum.Operacion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Presentacion;
using iDeskAlbum.Presentacion.Vistas;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Presentacion.Dialogos;

using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;
using Fenvavik.ImageAlbum.Controles.ListaMascaras;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Fenvavik.Util.Imagenes;

namespace iDeskAlbum.Controles.PaletaMaterial
{
    /// <summary>
    /// Summary description for CtrlPaletaMaterialAlbum.
    /// </summary>
    public class CtrlPaletaMaterialAlbum : System.Windows.Forms.UserControl
	{
		#region Componentes

		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas listaFondos;
		private Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum listaDiseños;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor paletaColor;
		/// <summary>
		/// The designer never creates this field or editorComposicion below; both are filled only
		/// by PrepararControl from the host's own instances.
		/// </summary>
		private Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.CtrlListaHojasAlbum listaHojas;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts listaCliparts;
		/// <summary>
		/// Every handler that checks or changes the selected page goes through this editor, so it
		/// must be set before the user can click anything.
		/// </summary>
		private Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion editorComposicion;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFondos;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCliparts;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDiseños;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboMascaras;
		private Fenvavik.ImageAlbum.Controles.ListaMascaras.CtrlListaMascaras listaMascaras;
		private UltraButton btnAddCliparts;
		private UltraButton btnAddBackgrounds;
		private UltraButton btnManageMaterial;
        private UltraTabControl ultraTabControl1;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Contructores

		public CtrlPaletaMaterialAlbum()
		{
			// Requerido para el Diseñador de Windows Forms
			InitializeComponent();
			// Pintar todo en WM_PAINT, repintar al redimensionar y admitir fondo transparente
			this.SetStyle ( ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
		}

		#endregion

		#region Propiedades

		/// <summary>
		/// These three properties read the vista field, which stays null until PrepararControl
		/// runs. Any catch block that logs through Traza before then fails with a
		/// NullReferenceException instead of logging.
		/// </summary>
		private VistaEditarAlbum Vista 
		{
			get { return this.vista; }
		}

		private Fenvavik.Util.Traza.IContextoTraza Traza
		{
			get { return this.vista.Traza; }
		}

		private Fenvavik.Util.Configuracion.Idiomas.ITraductor Traductor
		{
			get { return this.vista.Traductor; }
		}			
		#endregion

		#region Inicializacion - Finalizacion

		/// <summary>
		/// Must be called once, after construction and before CargarMaterial. It appends folder
		/// titles without clearing them first, so a second call would add duplicate titles.
		/// </summary>
		public void PrepararControl ( VistaEditarAlbum vista,
			CtrlEditorComposicion editorComposicion,
			CtrlListaHojasAlbum listaHojas )
		{
			// Validar los parámetros
			if ( vista == null )
				throw new ArgumentNullException ( "vista" );
			if ( editorComposicion == null ) 
				throw new ArgumentNullException ( "editorComposicion" );
			if ( listaHojas == null ) 
				throw new ArgumentNullException ( "listaHojas" );

			// Guardar los parámetros
			this.vista = vista;
			this.editorComposicion = editorComposicion;
			this.listaHojas = listaHojas;

			// The cast throws InvalidCastException if the view's controller is of another type. A
			// null MaterialList selects the fixed-category branches in the Preparar methods and in
			// CargarComboMaterial.
			this.materialList = ((ControladorIDeskAlbum) this.Vista.ObtenerControlador()).ObtenerDeskController().MaterialList;
            
            // Establecer el color de la seleccion de las listas
			listaDiseños.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			listaFondos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
			listaCliparts.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaMascaras.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;

			// The cast uses 'as', so a model of another type leaves all three flags false and the
			// four size limits at their field defaults of 1000.
			ModeloIDeskAlbum model = this.Vista.ObtenerModelo() as ModeloIDeskAlbum;
			if (model != null)
			{
				this.canDonwloadMaterial = model.DeskController.CanDonwloadMaterial;
				this.canAddCliparts = model.DeskController.CanAddCliparts;
				this.canAddBackgrounds = model.DeskController.CanAddBackgrounds;

				this.CLIPARTS_MAX_WIDTH = model.DeskController.MaxWidthCliparts;
				this.CLIPARTS_MAX_HEIGHT = model.DeskController.MaxHeightCliparts;
				this.BACKGROUND_MAX_WIDTH = model.DeskController.MaxWidthBackgrounds;
				this.BACKGROUND_MAX_HEIGHT = model.DeskController.MaxHeightBackgrounds;
			}

			if (! this.canDonwloadMaterial)
			{
				this.btnManageMaterial.Visible = false;
			}

			if (! this.canAddCliparts)
			{
				this.btnAddCliparts.Visible = false;
			}

			// en este caso el control de cliparts se colocaa en la posición de la de añadir clipart
			if ((! this.canAddCliparts) && (! this.canDonwloadMaterial))
			{
				// Moves the clipart list up to the button row and grows it by the button height.
				// With the designer values (list at y=64, height 601; button at y=32, height 30)
				// the list ends up at y=32 with height 631. This happens only when both buttons
				// that share that row are hidden.
				this.listaCliparts.Location = new Point (this.listaCliparts.Left, this.btnAddCliparts.Top);		
				this.listaCliparts.Size = new Size(this.listaCliparts.Width, this.listaCliparts.Height + this.btnAddCliparts.Height);		
			}

			if (! this.canAddBackgrounds)
			{
				// The same reflow for backgrounds: listaFondos goes from y=56, height 400 to y=24,
				// height 430, taking the row of the hidden button.
				this.btnAddBackgrounds.Visible = false;
				this.listaFondos.Location = new Point (this.listaFondos.Left, this.btnAddBackgrounds.Top);		
				this.listaFondos.Size = new Size(this.listaFondos.Width, this.listaFondos.Height + this.btnAddBackgrounds.Height);		
			}

			// Preparar algunos comandos
			PrepararComandos();
			// Preparar los controles de las listas
			PrepararDiseños();
			// Each list gets its folder titles here, before CargarMaterial loads its catalog.
			PrepararFondos();
			PrepararCliparts();
			PrepararMascaras();
		}
		
		private void PrepararComandos()
		{
		}

		/// <summary>
		/// Hands the template list its localised label for the frame count.
		/// </summary>
		private void PrepararDiseños()
		{
			this.listaDiseños.TextoNumeroDeMarcos = LiteralesAplicacion.NumeroDeMarcos;
		}
		
		/// <summary>
		/// Without a desk material list, the title list is the fixed seven-entry set. With one, the
		/// order is Textura, then each Texture material's language variable in list order, then
		/// CategoriaFondos1000 last.
		/// </summary>
		private void PrepararFondos()
		{
			// Carpetas de los fondos que puede ver el usuario
			if (materialList == null)
			{
				this.listaFondos.TitulosCarpetas.AddRange ( new string[] {
																			 LiteralesAplicacion.Textura,
																			 LiteralesAplicacion.CategoriaFondos1,
																			 LiteralesAplicacion.CategoriaFondos2,
																			 LiteralesAplicacion.CategoriaFondos3,
																			 LiteralesAplicacion.CategoriaFondos4,
																			 LiteralesAplicacion.CategoriaFondos5,
																			 LiteralesAplicacion.CategoriaFondos1000
																		 } );
			}
			else 
			{
				this.listaFondos.TitulosCarpetas.Add ( LiteralesAplicacion.Textura );

				foreach (Material material in this.materialList)
				{
					if (material.MaterialType == enumMaterialType.Texture)
					{
						this.listaFondos.TitulosCarpetas.Add( material.MaterialLanguageVariable );
					}
				}

				this.listaFondos.TitulosCarpetas.Add( LiteralesAplicacion.CategoriaFondos1000 );
			}
		}
		
		/// <summary>
		/// Same scheme as PrepararFondos for cliparts: the Clipart title, then each Clipart
		/// material in list order, then CategoriaCliparts1000 last.
		/// </summary>
		private void PrepararCliparts()
		{
			// Carpetas de los cliparts que puede ver el usuario
			if (materialList == null)
			{
				this.listaCliparts.TitulosCarpetas.AddRange ( new string[] {
																			   LiteralesAplicacion.Clipart,
																			   LiteralesAplicacion.CategoriaCliparts1,
																			   LiteralesAplicacion.CategoriaCliparts2,
																			   LiteralesAplicacion.CategoriaCliparts3,
																			   LiteralesAplicacion.CategoriaCliparts4,
																			   LiteralesAplicacion.CategoriaCliparts5,
																			   LiteralesAplicacion.CategoriaCliparts1000
																		   } );
			}
			else 
			{
				this.listaCliparts.TitulosCarpetas.Add ( LiteralesAplicacion.Clipart );

				foreach (Material material in this.materialList)
				{
					if (material.MaterialType == enumMaterialType.Clipart)
					{
						this.listaCliparts.TitulosCarpetas.Add( material.MaterialLanguageVariable );
					}
				}

				this.listaCliparts.TitulosCarpetas.Add( LiteralesAplicacion.CategoriaCliparts1000 );
			}
		}
		
		/// <summary>
		/// Unlike the other two lists, masks get no trailing 1000 category, and the fixed list has
		/// six titles.
		/// </summary>
		private void PrepararMascaras()
		{	
			// Carpetas de las mascaras que puede ver el usuario
			if (materialList == null)
			{
				this.listaMascaras.TitulosCarpetas.AddRange ( new string[] {
																			   LiteralesAplicacion.Mascara,
																			   LiteralesAplicacion.CategoriaMascaras1,
																			   LiteralesAplicacion.CategoriaMascaras2,
																			   LiteralesAplicacion.CategoriaMascaras3,
																			   LiteralesAplicacion.CategoriaMascaras4,
																			   LiteralesAplicacion.CategoriaMascaras5,
																		   } );
			}
			else 
			{
				this.listaMascaras.TitulosCarpetas.Add ( LiteralesAplicacion.Mascara );

				foreach (Material material in this.materialList)
				{
					if (material.MaterialType == enumMaterialType.Mask)
					{
						this.listaMascaras.TitulosCarpetas.Add( material.MaterialLanguageVariable );
					}
				}
			}
		}

		#endregion

		#region Configurar/Cargar contenido

		/// <summary>
		/// Each loader catches and logs its own exceptions, so a failing catalog does not stop the
		/// loaders after it.
		/// </summary>
		public void CargarMaterial ()
		{
			this.CargarColores();
			this.CargarFondos();
			this.CargarCliparts();
			this.CargarMascaras();
			this.CargarTemas();
		}

		/// <summary>
		/// An empty texture catalog leaves both the list and the combo as they were. Otherwise the
		/// combo is rebuilt from the root folder's subfolders.
		/// </summary>
		private void CargarFondos ()
		{
			try 
			{
				Modelo modelo = this.Vista.ObtenerModelo();

				if ( ! modelo.CatalogoTexturas.EsVacio ) 
				{
					// Cargar las texturas en el control de lista
					this.listaFondos.CargarCatalogo ( modelo.Album.GestorImagenes, modelo.CatalogoTexturas );

					// Cargar las categorias disponibles en el combo
					this.comboFondos.BeginUpdate();
					try
					{
						this.comboFondos.Items.Clear();
						IList carpetas = modelo.CatalogoTexturas.CarpetaRaiz.Carpetas;
						this.CargarComboMaterial(this.comboFondos.Items, carpetas, "CategoriaFondos", "Backgrounds");
						this.comboFondos.SelectedIndex = 0; // Seleccionar la primera referencia
					}
					finally
					{
						// EndUpdate runs in finally so that a failing folder scan still restores
						// combo painting.
						this.comboFondos.EndUpdate();
					}
				}
			}
			catch ( Exception exc )
			{
				// Registrar la excepcion
				this.Traza.RegistrarExcepcion ( AmbitoTraza.ComposicionAlbum, exc );
			}
		}

		private void CargarCliparts ()
		{
			try 
			{
				Modelo modelo = this.Vista.ObtenerModelo();

				// Same steps as CargarFondos, using the clipart catalog and the
				// "CategoriaCliparts"/"Cliparts" literal pair.
				if ( ! modelo.CatalogoCliparts.EsVacio ) 
				{
					// Cargar los cliparts en el control de imagenes
					this.listaCliparts.CargarCatalogo ( modelo.Album.GestorImagenes, modelo.CatalogoCliparts );

					// Cargar las categorias disponibles en el combo
					this.comboCliparts.BeginUpdate();
					try
					{
						this.comboCliparts.Items.Clear();
						IList carpetas = modelo.CatalogoCliparts.CarpetaRaiz.Carpetas;
						this.CargarComboMaterial(this.comboCliparts.Items, carpetas, "CategoriaCliparts", "Cliparts");
						this.comboCliparts.SelectedIndex = 0; // Seleccionar la primera referencia
					}
					finally
					{
						this.comboCliparts.EndUpdate();
					}
				}
			}
			catch ( Exception exc )
			{
				// Registrar la excepcion
				this.Traza.RegistrarExcepcion ( AmbitoTraza.ComposicionAlbum, exc );
			}
		}

		private void CargarMascaras()
		{
			try
			{
				Modelo modelo = this.Vista.ObtenerModelo();
				// Same steps as CargarFondos, using the mask catalog and the
				// "CategoriaMascaras"/"Masks" literal pair.
				if (!(modelo.CatalogoMascaras.EsVacio))
				{
					listaMascaras.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoMascaras);
					comboMascaras.BeginUpdate();
					try
					{
						comboMascaras.Items.Clear();
						IList carpetas = modelo.CatalogoMascaras.CarpetaRaiz.Carpetas;
						this.CargarComboMaterial(this.comboMascaras.Items, carpetas, "CategoriaMascaras", "Masks");
						this.comboMascaras.SelectedIndex = 0; // Seleccionar la primera referencia
					}
					finally
					{
						this.comboMascaras.EndUpdate();
					}
				}
			}
			catch (Exception exc)
			{
				this.Traza.RegistrarExcepcion ( AmbitoTraza.ComposicionAlbum, exc );
			}
		}
		
		private void CargarTemas()
		{
			try 
			{
				Modelo modelo = this.Vista.ObtenerModelo();
				Fenvavik.ImageAlbum.Album album = modelo.Composicion.Album;

				// Verificar si el album los tiene deshabilitados
				if ( album.DeshabilitarMenuPlantillas ) return;

				this.comboDiseños.BeginUpdate();
				try
				{
					this.comboDiseños.Items.Clear();
					this.comboDiseños.Items.Add(null, LiteralesAplicacion.Todo);
					foreach ( TemaAlbum tema in album.CatalogoTemas.Temas )
					{
						// Themes whose Disponible is false get no combo entry.
						if ( tema.Disponible ) this.comboDiseños.Items.Add ( tema, tema.Titulo );
					}
					this.comboDiseños.SelectedIndex = 0;
				}
				finally
				{
					this.comboDiseños.EndUpdate();
				}
			}
			catch ( Exception exc )
			{
				this.Traza.RegistrarExcepcion ( AmbitoTraza.ComposicionAlbum, exc );
			}
		}

		private void CargarComboMaterial ( ValueListItemsCollection combo, 
			IList carpetas,
			string literalBase,
			string tituloBase )
		{
			combo.Add(null, LiteralesAplicacion.Todo); 
			foreach ( ItemCatalogoMaterial carpeta in carpetas )
			{
				int indice = this.ObtenerIndiceCarpeta ( carpeta );
				// Folders whose names hold no digits get index 0 and are left out of the combo.
				if ( indice > 0 )
				{
					string literal = string.Format("{0}{1}", literalBase, indice );
					string titulo = string.Format("{0} {1}", tituloBase, indice );

					if (materialList == null) //explico: if it is not the desk application
					{
						combo.Add ( carpeta, this.Traductor.Traducir ( literal, titulo ) );
					}
					else 
					{
						// This branch only runs with a non-null materialList, which
						// BuscarMaterialPorCarpeta iterates without a null check.
						Material material = this.BuscarMaterialPorCarpeta(carpeta);
						if (material != null)
						{
							combo.Add ( carpeta, material.MaterialName );
						}
						else
						{
							combo.Add ( carpeta, this.Traductor.Traducir ( literal, titulo ) );
						}
					}
				}
			}
		}

		/// <summary>
		/// Matches a catalog folder to a desk material by stripping every backslash from both
		/// strings and comparing them case-insensitively. For example, "\Nature\" matches a key
		/// "nature". The first match in list order wins; with no match it returns null.
		/// </summary>
		private Material BuscarMaterialPorCarpeta (ItemCatalogoMaterial carpeta)
		{
			foreach (Material material in this.materialList)
			{
				string materialFolderPath = material.MaterialFolderPath.Replace("\\", "");
				string theCarpetaClave = carpeta.Clave.Replace("\\", "");

				if (String.Compare(materialFolderPath, theCarpetaClave, true) == 0)// explico: ignore case equality
				{
					return material;
				}
			}

			return null;
		}

		/// <summary>
		/// Builds the index by joining every digit in the folder name in order, wherever the digits
		/// appear. For example, "Cat2_v10" gives "210", which is 210.
		/// </summary>
		private int ObtenerIndiceCarpeta ( ItemCatalogoMaterial carpeta )
		{
			// Obtener los números del nombre de la carpeta
			string nombre = carpeta.Nombre;
			StringBuilder numero = new StringBuilder();
			for ( int i = 0; i < nombre.Length; i++ )
			{
				char caracter = nombre[i];
				if ( char.IsDigit ( nombre[i] ) )
					numero.Append ( caracter );
			}
			
			// Convertirlo a entero
			int resultado = 0;
			try
			{
				// A name with no digits makes Parse("") throw, and a digit string too long for int
				// overflows; both are caught, so the result stays 0.
				resultado = int.Parse ( numero.ToString() );
			}
			catch
			{
			}
			
			// Devolver el indice
			return resultado;
		}

		private void CargarColores()
		{
			try 
			{
				Modelo modelo = this.Vista.ObtenerModelo();
				// The colour palette takes its configuration from the texture catalog, so it is
				// loaded first in CargarMaterial.
				this.paletaColor.CargarConfiguracion ( modelo.CatalogoTexturas.ConfiguracionFondos );
			}
			catch ( Exception exc )
			{
				this.Traza.RegistrarExcepcion ( AmbitoTraza.ComposicionAlbum, exc );
			}
		}

		#endregion

		#region Estado del control

		/// <summary>
		/// A null page only clears the template list; tab visibility keeps whatever the last
		/// non-null page set.
		/// </summary>
		public void EstablecerPagina ( PaginaComposicionBase pagina )
		{
			// Si no hay ninguna pagina, vaciar los diseños
			if ( pagina == null )
			{
				this.VaciarDiseños ();
			}
			else
			{
				// Cargar los diseños
				this.CargarDiseños ( pagina );
				this.HabilitarPaletas ( pagina );
			}
		}

		/// <summary>
		/// The keys match the Key values given to the tabs in InitializeComponent. The Diseños tab
		/// is never hidden here. Masks and cliparts follow the page's design lock, and backgrounds
		/// follow its background lock.
		/// </summary>
		private void HabilitarPaletas ( PaginaComposicionBase pagina )
		{
			// Si la pagina tiene los diseños bloqueados, ocultar la pestaña
			if ( this.ultraTabControl1.Tabs.Exists ("Mascaras") )
			{
				UltraTab tab = this.ultraTabControl1.Tabs["Mascaras"];
				// The Exists check avoids the indexer's failure if a key were renamed in the
				// designer.
				if ( tab != null ) tab.Visible = ! pagina.EsDiseñoBloqueado;
			}
			if ( this.ultraTabControl1.Tabs.Exists ("Cliparts") )
			{
				UltraTab tab = this.ultraTabControl1.Tabs["Cliparts"];
				if ( tab != null ) tab.Visible = ! pagina.EsDiseñoBloqueado;
			}				
			// Si la página tiene bloqueado el fondo, ocultarlo
			if ( this.ultraTabControl1.Tabs.Exists ("Fondos") )
			{
				UltraTab tab = this.ultraTabControl1.Tabs["Fondos"];
				if ( tab != null ) tab.Visible = ! pagina.EsFondoBloqueado;
			}	
		}

		public void VaciarDiseños ()
		{
			this.listaDiseños.Vaciar();
		}

		private void CargarDiseños ( PaginaComposicionBase pagina ) 
		{
			// Templates are loaded only when the album allows them, which matches the early return
			// in CargarTemas.
			if ( ! pagina.Album.DeshabilitarMenuPlantillas )
			{
				this.listaDiseños.CargarPlantillas ( pagina );
			}
		}

		#endregion

		#region Gestion de eventos del control

		/// <summary>
		/// Clearing the background means setting plain white through the view, and is skipped when
		/// no page is selected or the page's background is locked.
		/// </summary>
		private void paletaColor_AlBorrarFondo(object sender, System.EventArgs e)
		{
			// Verificar que exista pagina seleccionada
			if ( ! this.editorComposicion.ExistePaginaSeleccionada ) return;

			// Obtener la pagina
			PaginaComposicionBase pagina = this.editorComposicion.ObtenerPaginaSeleccionada();

			// Verificar que no este bloqueado el fondo
			if ( pagina.EsFondoBloqueado ) return;

			// Establecer el color blanco
			this.vista.EstablecerColorFondoPapel ( Color.White );
		}

		/// <summary>
		/// Only the existence of a selected page is checked here before the palette's colour is
		/// passed to the view.
		/// </summary>
		private void paletaColor_AlSeleccionarColor(object sender, System.EventArgs e)
		{
			// Verificar que exista pagina seleccionada
			if ( ! this.editorComposicion.ExistePaginaSeleccionada ) return;

			// Cambiar el color
			this.vista.EstablecerColorFondoPapel ( this.paletaColor.ColorSeleccionado );
		}

		/// <summary>
		/// The view receives only the texture's catalog key. This handler does not check the page
		/// selection itself.
		/// </summary>
		private void listaFondos_DobleClickTextura(object sender, ListaTexturasDobleClickTexturaEventArgs e)
		{
			// Verificar que exista textura en la ruta 
			if ( ! e.ExisteTexturaSeleccionada ) return;

			// Cambiar el fondo de la página seleccionada
			this.vista.EstablecerTexturaFondoPapel ( e.TexturaSeleccionada.Clave );
		}

		/// <summary>
		/// Runs only when a clipart was hit, a page is selected and its design is not locked. The
		/// page adds the clipart by key, and the editor is invalidated so it repaints with the new
		/// item.
		/// </summary>
		private void listaCliparts_DobleClickClipart(object sender, ListaClipartsDobleClickClipartEventArgs e)
		{
			// Verificar que exista clipart en la ruta 
			if ( ! e.ExisteClipartSeleccionada ) return;

			// Verificar que exista pagina seleccionada
			if ( ! this.editorComposicion.ExistePaginaSeleccionada ) return;

			// Obtener la pagina
			PaginaComposicionBase pagina = this.editorComposicion.ObtenerPaginaSeleccionada();

			// Verificar que no estén cerrados los diseños
			if ( ! pagina.EsDiseñoBloqueado ) 
			{
				// Añadir el clipart a la página actual
				pagina.AgregarClipart ( e.ClipartSeleccionada.Clave );
				// Refrescar
				this.editorComposicion.Invalidate();
			}
		}

		/// <summary>
		/// The chosen template is applied through the editor to whatever it has selected.
		/// </summary>
		private void listaDiseños_DobleClickPlantilla(object sender, Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventArgs e)
		{
			// Verificar que exista la plantilla
			if ( ! e.ExistePlantillaSeleccionada ) return;

			// Aplicar la plantilla
			this.editorComposicion.AplicarPlantilla ( e.PlantillaSeleccionada );
		}

		private void comboCliparts_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Verificar que haya algo seleccionado en el combo
			if ( this.comboCliparts.SelectedIndex < 0 ) return;

			// Obtener la carpeta del catalogo seleccionada
			CarpetaCatalogoCliparts carpeta = this.comboCliparts.SelectedItem.DataValue as CarpetaCatalogoCliparts;

			// Mostrar la carpeta en la lista
			this.listaCliparts.MostrarCarpeta ( carpeta );
		}

		private void comboDiseños_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Same as the clipart combo, using mask catalog folders.
		/// </summary>
		private void comboMascaras_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Verificar que haya algo seleccionado en el combo
			if ( this.comboMascaras.SelectedIndex < 0 ) return;

			// Obtener la carpeta del catalogo seleccionada
			CarpetaCatalogoMascaras carpeta = this.comboMascaras.SelectedItem.DataValue as CarpetaCatalogoMascaras;

			// Mostrar la carpeta en la lista
			this.listaMascaras.MostrarCarpeta ( carpeta );
		}

		/// <summary>
		/// Same as the clipart combo, using texture catalog folders.
		/// </summary>
		private void comboFondos_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Verificar que haya algo seleccionado en el combo
			if ( this.comboFondos.SelectedIndex < 0 ) return;

			// Obtener la carpeta del catalogo seleccionada
			CarpetaCatalogoTexturas carpeta = this.comboFondos.SelectedItem.DataValue as CarpetaCatalogoTexturas;

			// Mostrar la carpeta en la lista
			this.listaFondos.MostrarCarpeta ( carpeta );
		}

		/// <summary>
		/// A mask needs a selected photo frame rather than just a page, and is applied by its motif
		/// key to the selected frames only when the page design is not locked.
		/// </summary>
		private void listaMascaras_DobleClickMascara(object sender, Fenvavik.ImageAlbum.Controles.ListaMascaras.ListaMascarasDobleClickMascaraEventArgs e)
		{
			// Verificar que exista máscara en la ruta 
			if ( ! e.ExisteMascaraSeleccionada ) return;
			// Verificar que exista un fotomarco seleccionado en el editor
			if ( ! this.editorComposicion.EsMarcoFotoSeleccionado ) return;
			// Obtener la pagina
			PaginaComposicionBase pagina = this.editorComposicion.ObtenerPaginaSeleccionada();
			// Verificar que no estén cerrados los diseños
			if ( ! pagina.EsDiseñoBloqueado ) 
			{
				// Aplicar la máscara al marco seleccionado
				this.editorComposicion.AplicarMascaraMarcosSel(e.MascaraSeleccionada.ClaveMotivo);
			}
		}

		#endregion

		#region Codigo generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the view and editor passed to
			// PrepararControl are not.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlPaletaMaterialAlbum));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.listaMascaras = new Fenvavik.ImageAlbum.Controles.ListaMascaras.CtrlListaMascaras();
			this.comboMascaras = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnAddCliparts = new Infragistics.Win.Misc.UltraButton();
			this.listaCliparts = new Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts();
			this.comboCliparts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.btnManageMaterial = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnAddBackgrounds = new Infragistics.Win.Misc.UltraButton();
			this.listaFondos = new Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas();
			this.comboFondos = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.paletaColor = new iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.listaDiseños = new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum();
			this.comboDiseños = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl4.SuspendLayout();
			this.comboMascaras.BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.comboCliparts.BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraGroupBox2.BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.comboFondos.BeginInit();
			this.ultraGroupBox1.BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.comboDiseños.BeginInit();
			this.ultraTabControl1.BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.listaMascaras);
			this.ultraTabPageControl4.Controls.Add(this.comboMascaras);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(184, 670);
			// 
			// listaMascaras
			// 
			this.listaMascaras.BackColor = System.Drawing.Color.White;
			this.listaMascaras.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listaMascaras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.listaMascaras.ForeColor = System.Drawing.Color.Gray;
			this.listaMascaras.Location = new System.Drawing.Point(16, 56);
			this.listaMascaras.MultiSelect = false;
			this.listaMascaras.Name = "listaMascaras";
			this.listaMascaras.PermitirArrastrar = true;
			this.listaMascaras.Size = new System.Drawing.Size(152, 576);
			this.listaMascaras.TabIndex = 4;
			this.listaMascaras.DobleClickMascara += new Fenvavik.ImageAlbum.Controles.ListaMascaras.ListaMascarasDobleClickMascaraEventHandler(this.listaMascaras_DobleClickMascara);
			// 
			// comboMascaras
			// 
			this.comboMascaras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboMascaras.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboMascaras.Location = new System.Drawing.Point(16, 16);
			this.comboMascaras.Name = "comboMascaras";
			this.comboMascaras.Size = new System.Drawing.Size(136, 21);
			this.comboMascaras.TabIndex = 3;
			this.comboMascaras.SelectionChangeCommitted += new System.EventHandler(this.comboMascaras_SelectionChangeCommitted);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.btnAddCliparts);
			this.ultraTabPageControl3.Controls.Add(this.listaCliparts);
			this.ultraTabPageControl3.Controls.Add(this.comboCliparts);
			this.ultraTabPageControl3.Controls.Add(this.btnManageMaterial);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 49);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(184, 670);
			// 
			// btnAddCliparts
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddCliparts.Appearance = appearance1;
			this.btnAddCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnAddCliparts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddCliparts.FlatMode = true;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddCliparts.HotTrackAppearance = appearance2;
			this.btnAddCliparts.HotTracking = true;
			this.btnAddCliparts.ImageSize = new System.Drawing.Size(30, 30);
			this.btnAddCliparts.Location = new System.Drawing.Point(0, 32);
			this.btnAddCliparts.Name = "btnAddCliparts";
			this.btnAddCliparts.ShowFocusRect = false;
			this.btnAddCliparts.ShowOutline = false;
			this.btnAddCliparts.Size = new System.Drawing.Size(30, 30);
			this.btnAddCliparts.SupportThemes = false;
			this.btnAddCliparts.TabIndex = 3;
			this.btnAddCliparts.WrapText = false;
			this.btnAddCliparts.Click += new System.EventHandler(this.OnButtonAddCliparts_Click);
			// 
			// listaCliparts
			// 
			this.listaCliparts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listaCliparts.BackColor = System.Drawing.Color.White;
			this.listaCliparts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listaCliparts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.listaCliparts.ForeColor = System.Drawing.Color.Gray;
			this.listaCliparts.Location = new System.Drawing.Point(2, 64);
			this.listaCliparts.MultiSelect = false;
			this.listaCliparts.Name = "listaCliparts";
			this.listaCliparts.PermitirArrastrar = true;
			this.listaCliparts.Size = new System.Drawing.Size(180, 601);
			this.listaCliparts.TabIndex = 1;
			this.listaCliparts.DobleClickClipart += new Fenvavik.ImageAlbum.Controles.ListaCliparts.ListaClipartsDobleClickClipartEventHandler(this.listaCliparts_DobleClickClipart);
			// 
			// comboCliparts
			// 
			this.comboCliparts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboCliparts.Location = new System.Drawing.Point(8, 8);
			this.comboCliparts.Name = "comboCliparts";
			this.comboCliparts.Size = new System.Drawing.Size(176, 21);
			this.comboCliparts.TabIndex = 2;
			this.comboCliparts.SelectionChangeCommitted += new System.EventHandler(this.comboCliparts_SelectionChangeCommitted);
			// 
			// btnManageMaterial
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnManageMaterial.Appearance = appearance3;
			this.btnManageMaterial.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnManageMaterial.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnManageMaterial.FlatMode = true;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnManageMaterial.HotTrackAppearance = appearance4;
			this.btnManageMaterial.HotTracking = true;
			this.btnManageMaterial.ImageSize = new System.Drawing.Size(30, 30);
			this.btnManageMaterial.Location = new System.Drawing.Point(32, 32);
			this.btnManageMaterial.Name = "btnManageMaterial";
			this.btnManageMaterial.ShowFocusRect = false;
			this.btnManageMaterial.ShowOutline = false;
			this.btnManageMaterial.Size = new System.Drawing.Size(30, 30);
			this.btnManageMaterial.SupportThemes = false;
			this.btnManageMaterial.TabIndex = 3;
			this.btnManageMaterial.WrapText = false;
			this.btnManageMaterial.Click += new System.EventHandler(this.OnButtonManageMaterial_Click);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(184, 670);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded2;
			this.ultraGroupBox2.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
			this.ultraGroupBox2.Controls.Add(this.btnAddBackgrounds);
			this.ultraGroupBox2.Controls.Add(this.listaFondos);
			this.ultraGroupBox2.Controls.Add(this.comboFondos);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.ultraGroupBox2.HeaderAppearance = appearance5;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 208);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(184, 462);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 4;
			this.ultraGroupBox2.Text = "Texturas";
			this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// btnAddBackgrounds
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddBackgrounds.Appearance = appearance6;
			this.btnAddBackgrounds.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.btnAddBackgrounds.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddBackgrounds.FlatMode = true;
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddBackgrounds.HotTrackAppearance = appearance7;
			this.btnAddBackgrounds.HotTracking = true;
			this.btnAddBackgrounds.ImageSize = new System.Drawing.Size(30, 30);
			this.btnAddBackgrounds.Location = new System.Drawing.Point(0, 24);
			this.btnAddBackgrounds.Name = "btnAddBackgrounds";
			this.btnAddBackgrounds.ShowFocusRect = false;
			this.btnAddBackgrounds.ShowOutline = false;
			this.btnAddBackgrounds.Size = new System.Drawing.Size(30, 30);
			this.btnAddBackgrounds.SupportThemes = false;
			this.btnAddBackgrounds.TabIndex = 4;
			this.btnAddBackgrounds.WrapText = false;
			this.btnAddBackgrounds.Click += new System.EventHandler(this.OnButtonAddBackgrounds_Click);
			// 
			// listaFondos
			// 
			this.listaFondos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listaFondos.BackColor = System.Drawing.Color.White;
			this.listaFondos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listaFondos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.listaFondos.ForeColor = System.Drawing.Color.Gray;
			this.listaFondos.Location = new System.Drawing.Point(8, 56);
			this.listaFondos.MultiSelect = false;
			this.listaFondos.Name = "listaFondos";
			this.listaFondos.PermitirArrastrar = true;
			this.listaFondos.Size = new System.Drawing.Size(168, 400);
			this.listaFondos.TabIndex = 0;
			this.listaFondos.DobleClickTextura += new Fenvavik.ImageAlbum.Controles.ListaTexturas.ListaTexturasDobleClickTexturaEventHandler(this.listaFondos_DobleClickTextura);
			// 
			// comboFondos
			// 
			this.comboFondos.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboFondos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.comboFondos.Location = new System.Drawing.Point(56, 24);
			this.comboFondos.Name = "comboFondos";
			this.comboFondos.Size = new System.Drawing.Size(120, 21);
			this.comboFondos.TabIndex = 1;
			this.comboFondos.SelectionChangeCommitted += new System.EventHandler(this.comboFondos_SelectionChangeCommitted);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
			appearance8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(172)), ((System.Byte)(172)));
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraGroupBox1.ContentAreaAppearance = appearance8;
			this.ultraGroupBox1.Controls.Add(this.panel1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraGroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance9.FontData.Name = "Verdana";
			appearance9.FontData.SizeInPoints = 8F;
			appearance9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.ultraGroupBox1.HeaderAppearance = appearance9;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(184, 208);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 3;
			this.ultraGroupBox1.Text = "Color";
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.paletaColor);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(2, 19);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(180, 187);
			this.panel1.TabIndex = 1;
			// 
			// paletaColor
			// 
			this.paletaColor.BackColor = System.Drawing.Color.Transparent;
			this.paletaColor.ColorSeleccionado = System.Drawing.Color.Empty;
			this.paletaColor.Location = new System.Drawing.Point(25, 7);
			this.paletaColor.Name = "paletaColor";
			this.paletaColor.Size = new System.Drawing.Size(124, 172);
			this.paletaColor.TabIndex = 0;
			this.paletaColor.AlSeleccionarColor += new System.EventHandler(this.paletaColor_AlSeleccionarColor);
			this.paletaColor.AlBorrarFondo += new System.EventHandler(this.paletaColor_AlBorrarFondo);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.listaDiseños);
			this.ultraTabPageControl2.Controls.Add(this.comboDiseños);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(184, 670);
			// 
			// listaDiseños
			// 
			this.listaDiseños.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listaDiseños.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listaDiseños.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listaDiseños.ForeColor = System.Drawing.Color.Gray;
			this.listaDiseños.Location = new System.Drawing.Point(3, 29);
			this.listaDiseños.MultiSelect = false;
			this.listaDiseños.Name = "listaDiseños";
			this.listaDiseños.PermitirArrastrar = true;
			this.listaDiseños.Size = new System.Drawing.Size(177, 638);
			this.listaDiseños.TabIndex = 1;
			this.listaDiseños.DobleClickPlantilla += new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventHandler(this.listaDiseños_DobleClickPlantilla);
			// 
			// comboDiseños
			// 
			this.comboDiseños.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboDiseños.Location = new System.Drawing.Point(0, 2);
			this.comboDiseños.Name = "comboDiseños";
			this.comboDiseños.Size = new System.Drawing.Size(184, 21);
			this.comboDiseños.TabIndex = 2;
			this.comboDiseños.Visible = false;
			this.comboDiseños.SelectionChangeCommitted += new System.EventHandler(this.comboDiseños_SelectionChangeCommitted);
			// 
			// ultraTabControl1
			// 
			appearance10.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			appearance10.FontData.BoldAsString = "True";
			appearance10.FontData.Name = "Arial";
			appearance10.FontData.SizeInPoints = 10F;
			appearance10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.ultraTabControl1.ActiveTabAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			appearance11.FontData.Name = "Arial";
			appearance11.FontData.SizeInPoints = 10F;
			appearance11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraTabControl1.Appearance = appearance11;
			appearance12.BackColor = System.Drawing.Color.White;
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			this.ultraTabControl1.ClientAreaAppearance = appearance12;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.FlatMode = true;
			this.ultraTabControl1.ImageSize = new System.Drawing.Size(22, 23);
			this.ultraTabControl1.InterRowSpacing = new Infragistics.Win.DefaultableInteger(0);
			this.ultraTabControl1.InterTabSpacing = new Infragistics.Win.DefaultableInteger(0);
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.MaxVisibleTabRows = 5;
			this.ultraTabControl1.MultiRowSelectionStyle = Infragistics.Win.UltraWinTabs.MultiRowSelectionStyle.Row;
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.ScaleImages = Infragistics.Win.ScaleImage.Never;
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.ultraTabControl1.Size = new System.Drawing.Size(186, 720);
			this.ultraTabControl1.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
			this.ultraTabControl1.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Outlook;
			this.ultraTabControl1.SupportThemes = false;
			this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.ultraTabControl1.TabIndex = 0;
			this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.Stacked;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
			this.ultraTabControl1.TabPadding = new System.Drawing.Size(2, 0);
			this.ultraTabControl1.TabPageMargins.Bottom = 0;
			this.ultraTabControl1.TabPageMargins.Left = 0;
			this.ultraTabControl1.TabPageMargins.Right = 0;
			this.ultraTabControl1.TabPageMargins.Top = 0;
			ultraTab1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			ultraTab1.Appearance = appearance13;
			ultraTab1.Key = "Mascaras";
			ultraTab1.TabPage = this.ultraTabPageControl4;
			ultraTab1.Text = "Máscaras";
			ultraTab2.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			ultraTab2.Appearance = appearance14;
			ultraTab2.Key = "Cliparts";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "Cliparts";
			ultraTab3.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			ultraTab3.Appearance = appearance15;
			ultraTab3.Key = "Fondos";
			ultraTab3.TabPage = this.ultraTabPageControl1;
			ultraTab3.Text = "Fondos";
			ultraTab3.ToolTipText = "Fondos";
			ultraTab4.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			ultraTab4.Appearance = appearance16;
			ultraTab4.Key = "Diseños";
			ultraTab4.TabPage = this.ultraTabPageControl2;
			ultraTab4.Text = "Diseños";
			ultraTab4.ToolTipText = "Diseños";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1,
																									   ultraTab2,
																									   ultraTab3,
																									   ultraTab4});
			this.ultraTabControl1.TabsPerRow = 1;
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(184, 670);
			// 
			// CtrlPaletaMaterialAlbum
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraTabControl1);
			this.Name = "CtrlPaletaMaterialAlbum";
			this.Size = new System.Drawing.Size(186, 720);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.comboMascaras.EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.comboCliparts.EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraGroupBox2.EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.comboFondos.EndInit();
			this.ultraGroupBox1.EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.comboDiseños.EndInit();
			this.ultraTabControl1.EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Interfaz

		/// <summary>
		/// Set once by PrepararControl; every property and loader reads the model and services
		/// through it.
		/// </summary>
		private VistaEditarAlbum vista;
		/// <summary>
		/// The three feature flags stay false unless PrepararControl finds a ModeloIDeskAlbum, so
		/// by default all three buttons are hidden.
		/// </summary>
		private bool canAddBackgrounds = false;
		private bool canAddCliparts = false;
		private bool canDonwloadMaterial = false;

		/// <summary>
		/// The limits are exclusive: an image must be strictly smaller on both axes. With 1000, a
		/// 999x999 image is accepted and a 1000x500 image is rejected as too large.
		/// </summary>
		int BACKGROUND_MAX_WIDTH = 1000;
		int BACKGROUND_MAX_HEIGHT = 1000;
		int CLIPARTS_MAX_WIDTH = 1000;
		int CLIPARTS_MAX_HEIGHT = 1000;

		// reference to desk material
		private Material[] materialList;
		#endregion

		private void OnButtonAddBackgrounds_Click(object sender, System.EventArgs e)
		{
			this.AddBackgrounds();
		}

		private void OnButtonAddCliparts_Click(object sender, System.EventArgs e)
		{
			this.AddCliparts();
		}

		/// <summary>
		/// A cancelled file dialog yields an empty list, so the job runs over zero files and
		/// reports success. The wait form is owned by this control here, while AddCliparts uses the
		/// view's form.
		/// </summary>
		private void AddBackgrounds ()
		{
			try
			{
				ArrayList lista = this.SelectImagesFiles();

				this.Cursor = Cursors.WaitCursor;
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;
				// The one-element parameter array is what RunAddBackgrounds reads back through
				// GetParam(0).
				IDeskWaitForm.Start(this, "Cargando material", new WaitProcess(this.RunAddBackgrounds), new object[] {lista});
				this.Cursor = Cursors.Default;

				// A false result means at least one file was too large or failed; ShowErrorToUser
				// reads the two lists the job stored with SetResults.
				if (! IDeskWaitForm.ProcessResult)
				{
					this.ShowErrorToUser(BACKGROUND_MAX_WIDTH, BACKGROUND_MAX_HEIGHT);
				}
			}
			catch
			{
			}
		}


		private void AddCliparts ()
		{
			try
			{
				ArrayList lista = this.SelectImagesFiles();

				this.Cursor = Cursors.WaitCursor;
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;
				IDeskWaitForm.Start(this.Vista.Formulario, "Cargando material", new WaitProcess(this.RunAddCliparts), new object[] {lista});
				this.Cursor = Cursors.Default;

				if (! IDeskWaitForm.ProcessResult)
				{
					this.ShowErrorToUser(CLIPARTS_MAX_WIDTH, CLIPARTS_MAX_HEIGHT);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works through the files picked by AddBackgrounds. A file is saved and catalogued only if
		/// it fits the background limits; a file that is too large goes into pesado, and any
		/// exception puts it into error. The loop stops early when the wait form reports
		/// cancellation.
		/// </summary>
		private void RunAddBackgrounds()
		{
			bool success = true;
			ArrayList error = new ArrayList();
			ArrayList pesado = new ArrayList();
			try
			{
				ArrayList files = (ArrayList) IDeskWaitForm.GetParam(0);

				for (int i = 0; i < files.Count; i++)
				{
					string file = (string) files[i];
					try
					{
						if ( IDeskWaitForm.Cancelled )
						{
							break;
						}
						// The counter is zero-based, so with three files the messages read "0 /
						// 3", "1 / 3" and "2 / 3".
						IDeskWaitForm.Message = string.Format("{0} / {1}", i, files.Count);

						System.Threading.Thread.Sleep(10);

						Modelo modelo = this.Vista.ObtenerModelo();

						// Calcular la ruta del archivo a escribir
						string pathMisFondos = Path.Combine ( modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, "MisFondos5");
						// The name is picked before the size check, but a file is written only
						// when the image is accepted, so a rejected image does not take up a
						// number.
						string nombre = this.GetUniqueName(pathMisFondos);
						string rutaArchivo = Path.Combine ( pathMisFondos, nombre );

						// The using block disposes the bitmap, which releases the lock GDI+ holds
						// on the source file.
						using (Bitmap img = new Bitmap(file))
						{
							if ((img.Width < BACKGROUND_MAX_WIDTH) && (img.Height < BACKGROUND_MAX_HEIGHT))
							{
								// Almacenar la png en la ruta
								UtilesImagenes.AlmacenarPng(img, rutaArchivo);

								// Agregar el archivo al catalogo de archivos
								CarpetaCatalogoTexturas carpeta = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta("MisFondos5");
			
								// The key is relative to the catalog root, so it matches the
								// "folder\file" keys that ScanNewBackgrounds builds. The file goes
								// into volume 0 and then into the texture catalog itself.
								ArchivoCatalogo nuevoArchivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, "MisFondos5\\" + nombre);
								modelo.CatalogoTexturas.AgregarArchivo ( nuevoArchivo );
							}
							else
							{
								success = false;
								pesado.Add((string) file);
							}
						}

						System.Threading.Thread.Sleep(10);
					}
					catch
					{
						// A per-file failure, including a missing target folder or an unreadable
						// image, is recorded and the loop moves on to the next file.
						success = false;
			
						error.Add((string) file);
					}
				}
			}
			catch 
			{
				success = false;
			}
			finally
			{
				// The result order { error, pesado } must match GetResults(0) and GetResults(1) in
				// ShowErrorToUser. Stop runs in finally, so the wait form is always released.
				IDeskWaitForm.SetResults(new object[] { error, pesado });
				IDeskWaitForm.Stop(success);
			}
		}

		/// <summary>
		/// Same steps as RunAddBackgrounds, but the files go to the "MyCliparts1000" folder of the
		/// clipart catalog and are checked against the clipart limits.
		/// </summary>
		private void RunAddCliparts()
		{
			ArrayList error = new ArrayList();
			ArrayList pesado = new ArrayList();
			bool success = true;
			try
			{
				ArrayList files = (ArrayList) IDeskWaitForm.GetParam(0);

				for (int i = 0; i < files.Count; i++)
				{
					string file = (string) files[i];
					try
					{
						if ( IDeskWaitForm.Cancelled )
						{
							break;
						}
						IDeskWaitForm.Message = string.Format("{0} / {1}", i, files.Count);
						System.Threading.Thread.Sleep(10);

						Modelo modelo = this.Vista.ObtenerModelo();

						// Calcular la ruta del archivo a escribir
						string pathMisFondos = Path.Combine ( modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, "MyCliparts1000");
						string nombre = this.GetUniqueName(pathMisFondos);
						string rutaArchivo = Path.Combine ( pathMisFondos, nombre );

						using (Bitmap img = new Bitmap(file))
						{
							if ((img.Width < CLIPARTS_MAX_WIDTH) && (img.Height < CLIPARTS_MAX_HEIGHT))
							{
								// Almacenar la png en la ruta
								UtilesImagenes.AlmacenarPng(img, rutaArchivo);

								// Agregar el archivo al catalogo de archivos
								CarpetaCatalogoCliparts carpeta = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta("MyCliparts1000");
			
								ArchivoCatalogo nuevoArchivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, "MyCliparts1000\\" + nombre);
								modelo.CatalogoCliparts.AgregarArchivo(nuevoArchivo);
							}
							else
							{
								success = false;
								pesado.Add((string) file);
							}
						}

						System.Threading.Thread.Sleep(10);
					}
					catch
					{
						success = false;
			
						error.Add((string) file);
					}
				}
			}
			catch 
			{
				success = false;
			}
			finally
			{
				IDeskWaitForm.SetResults(new object[] { error, pesado });
				IDeskWaitForm.Stop(success);
			}
		}

		/// <summary>
		/// Shows up to two dialogs, oversized images first and then unreadable ones, each listing
		/// at most 15 quoted file names. With 20 oversized files the header says 20, names 0 to 14
		/// follow, each with ", " after it, and then " ..." is appended. The width and height are
		/// used only in the message text.
		/// </summary>
		private void ShowErrorToUser(int maxWidth, int maxHeight)
		{
			ArrayList error = (ArrayList) IDeskWaitForm.GetResults(0);
			ArrayList pesado = (ArrayList) IDeskWaitForm.GetResults(1);
			if (pesado != null && pesado.Count > 0)
			{
				using (DlgMensaje dialogo = new DlgMensaje())
				{
					StringBuilder build = new StringBuilder();
					build.AppendFormat("{0} imágenes exceden el tamaño máximo permitido {1}x{2} pixels.\r\n", pesado.Count, maxWidth, maxHeight);
					for (int i = 0; i < pesado.Count; i++)
					{
						if (i == 15)
						{
							build.Append(" ...");
							break;
						}

						build.Append("\"");
						build.Append(Path.GetFileName((string) pesado[i]));
						build.Append("\"");
						if (i < pesado.Count - 1) build.Append(", ");
					}
					dialogo.Mostrar((Formulario) this.Vista.Formulario, build.ToString(), LiteralesAplicacion.BotonAceptar);
				}

			}

			if (error != null && error.Count > 0)
			{
				using (DlgMensaje dialogo = new DlgMensaje())
				{
					StringBuilder build = new StringBuilder();
					build.AppendFormat("{0} imágenes no se han podido cargar.\r\n", error.Count);
					for (int i = 0; i < error.Count; i++)
					{
						if (i == 15)
						{
							build.Append(" ...");
							break;
						}

						build.Append("\"");
						build.Append(Path.GetFileName((string) error[i]));
						build.Append("\"");
						if (i < error.Count - 1) build.Append(", ");
					}
					dialogo.Mostrar((Formulario) this.Vista.Formulario, build.ToString(), LiteralesAplicacion.BotonAceptar);
				}
			}
		}

		private ArrayList SelectImagesFiles()
		{
			ArrayList lista = new ArrayList();
			// Multiselect returns every chosen path. CheckFileExists makes the dialog reject names
			// that do not exist. A dialog that is not confirmed leaves the list empty.
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Title = "Cargar cliparts";
				dlg.Filter = "Images files (*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff)|*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff";
				dlg.Multiselect = true;
				dlg.CheckFileExists = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					lista.AddRange(dlg.FileNames);
				}
			}
			return lista;
		}
 
		/// <summary>
		/// Starts at the count of PNG files plus one, then counts up past any name that already
		/// exists. For example, a folder with 1.png and 3.png starts at 3, finds 3.png and returns
		/// "4.png". Directory.GetFiles throws if the folder is missing.
		/// </summary>
		private string GetUniqueName(string carpeta)
		{
			string[] archivos = Directory.GetFiles(carpeta, "*.png");
			int numero = archivos.Length + 1;
			string nombre = numero.ToString() + ".png";
			while (File.Exists(Path.Combine(carpeta, nombre)) == true)
			{
				numero++;
				nombre = numero.ToString() + ".png";
			}
			return nombre;
		}

		/// <summary>
		/// Brings all three catalogs in line with files already present on disk, in the order
		/// cliparts, backgrounds, masks.
		/// </summary>
		private void OnButtonManageMaterial_Click(object sender, System.EventArgs e)
		{
			// Recalcular todo los catalogos en base al diskeditor.
			this.ScanNewCliparts();
			this.ScanNewBackgrounds();
			this.ScanNewMasks();			
		}

		/// <summary>
		/// Only the root's direct subfolders are scanned, and every file type in them is included.
		/// A folder is examined only when its file count differs from the Cuenta of volume 0. Each
		/// file whose "folder\file" key is not yet in the volume is added under the catalog folder
		/// of the same name.
		/// </summary>
		private void ScanNewCliparts()
		{
			Modelo modelo = this.Vista.ObtenerModelo();
			string pathClipArts = modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;

			// Iterar sobre cada directorio
			string[] directories = Directory.GetDirectories(pathClipArts);
			foreach (string directory in directories)
			{
				// Si la cantidad de ficheros no corresponde con el catálogo, agregar nuevos ficheros
				string[] files = Directory.GetFiles(directory);
				// Cuenta belongs to the whole volume 0, not to this one folder, so the comparison
				// is against the catalog's total file count.
				if (files.Length != modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
				{
					string dirName = Path.GetFileName(directory);
					foreach (string file in files)
					{
						string claveArchivo = dirName + "\\" + Path.GetFileName(file);
						ArchivoCatalogo archivoCatalogoWindows = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(claveArchivo);
						if (archivoCatalogoWindows == null)
						{
                            // BuscarCarpeta looks the folder up by the directory's bare name, the
                            // same name used as the key prefix.
                            CarpetaCatalogoCliparts carpeta = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(dirName);			
							ArchivoCatalogo nuevoArchivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, claveArchivo);
							modelo.CatalogoCliparts.AgregarArchivo ( nuevoArchivo );
						}
					}
				}
			}
		}

		/// <summary>
		/// Same scan as ScanNewCliparts, over the texture catalog's root location.
		/// </summary>
		private void ScanNewBackgrounds()
		{
			Modelo modelo = this.Vista.ObtenerModelo();
			string pathFondos = modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;

			// Iterar sobre cada directorio
			string[] directories = Directory.GetDirectories(pathFondos);
			foreach (string directory in directories)
			{
				// Si la cantidad de ficheros no corresponde con el catálogo, agregar nuevos ficheros
				string[] files = Directory.GetFiles(directory);
				if (files.Length != modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
				{
					string dirName = Path.GetFileName(directory);
					foreach (string file in files)
					{
						string claveArchivo = dirName + "\\" + Path.GetFileName(file);
						ArchivoCatalogo archivoCatalogoWindows = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(claveArchivo);
						if (archivoCatalogoWindows == null)
						{
							CarpetaCatalogoTexturas carpeta = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(dirName);			
							ArchivoCatalogo nuevoArchivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, claveArchivo);
							modelo.CatalogoTexturas.AgregarArchivo ( nuevoArchivo );
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same scan as ScanNewCliparts, over the mask catalog's root location.
		/// </summary>
		private void ScanNewMasks()
		{
			Modelo modelo = this.Vista.ObtenerModelo();
			string pathMascaras = modelo.CatalogoMascaras.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;

			// Iterar sobre cada directorio
			string[] directories = Directory.GetDirectories(pathMascaras);
			foreach (string directory in directories)
			{
				// Si la cantidad de ficheros no corresponde con el catálogo, agregar nuevos ficheros
				string[] files = Directory.GetFiles(directory);
				if (files.Length != modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
				{
					string dirName = Path.GetFileName(directory);
					foreach (string file in files)
					{
						string claveArchivo = dirName + "\\" + Path.GetFileName(file);
						ArchivoCatalogo archivoCatalogoWindows = modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(claveArchivo);
						if (archivoCatalogoWindows == null)
						{
							CarpetaCatalogoMascaras carpeta = modelo.CatalogoMascaras.CarpetaRaiz.BuscarCarpeta(dirName);			
							ArchivoCatalogo nuevoArchivo = modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, claveArchivo);
							modelo.CatalogoMascaras.AgregarArchivo ( nuevoArchivo );
						}
					}
				}
			}
		}
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
        }
    }
}
