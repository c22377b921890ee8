/*
 * Lays out a window from top to bottom as a logo header, a title strip, a toolbar area above the
 * view panel, and a footer with two buttons, all built in InitializeComponent. Write-only
 * overrides expose those controls to the base class, each setting one property of one control.
 * Three Preparar overrides fill the window at runtime: one copies window settings from the gift
 * controller, one creates and docks the views, and one starts the toolbars hidden. The tool and
 * button handlers pass on only a key string, so the action each one runs is decided outside this
 * class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Presentacion;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.CommonControls;

namespace iDeskAlbum.Presentacion.Formularios {
  /// <summary>
  /// Gift window built on FormMarco. It supplies the header, footer, toolbars and views, and
  /// forwards every toolbar click and footer button press to Comandos as a command key.
  /// </summary>
  public class FormIDeskGift : FormMarco {

    /// <summary>
    /// Owns toolbarsManager, which is constructed with this container, so disposing components also
    /// releases the manager and its tools.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Every view passed to AgregarVista is docked here; it fills Fill_Panel inside the space the
    /// toolbar dock areas leave.
    /// </summary>
    private Fenvavik.Aplicacion.Presentacion.CtrlPanelVista panelVistas;
    /// <summary>
    /// DockWithinContainer is Fill_Panel, so the toolbars dock above panelVistas inside that panel
    /// rather than across the header or footer.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
    /// <summary>
    /// All four dock areas are bound to toolbarsManager; in the designer only the top one has
    /// height (123), the left, right and bottom ones are zero wide or high.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Bottom;
    /// <summary>
    /// These controls are public, so other code can change them directly as well as through the
    /// Show and Text overrides below.
    /// </summary>
    public fenvavik.CommonControls.PanelEx pnlHeaderTitle;
    public System.Windows.Forms.Panel pnlHeaderTitleHorizontalLine;
    public System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.Label lbHeaderTitle;
    public fenvavik.CommonControls.BorderPanel pnlHeader;
    public System.Windows.Forms.Panel pnlHeaderHorizontalLine;
    public System.Windows.Forms.Panel pnlHorizontalLineTop;
    public System.Windows.Forms.PictureBox pnlHeaderLeftLogo;
    public fenvavik.CommonControls.PanelEx pnlFooter;
    public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
    public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
    public System.Windows.Forms.Label lbFooterTitle;
    public System.Windows.Forms.Panel pnlFooterHorizontalLine;
    public fenvavik.CommonControls.ButtonIDeskNew btnRightButton;
    public fenvavik.CommonControls.ButtonIDeskNew btnLeftButton;
    public System.Windows.Forms.PictureBox topPanelPictureRight;
    /// <summary>
    /// Fill_Panel is added to the form's Controls before the title, header and footer, so WinForms
    /// docks it last and it takes only the space those three leave.
    /// </summary>
    private System.Windows.Forms.Panel Fill_Panel;

    /// <summary>
    /// The Show overrides have no getter, so visibility can be set but not read back through them;
    /// hiding a top-docked panel lets the panels below move up.
    /// </summary>
    public override bool ShowHeader {
      set { this.pnlHeader.Visible = value; }
    }
    public override bool ShowHeaderTitle {
      set { this.pnlHeaderTitle.Visible = value; }
    }
    public override bool ShowFooter {
      set { this.pnlFooter.Visible = value; }
    }
    public override bool ShowLeftButton {
      set { this.btnLeftButton.Visible = value; }
    }
    public override bool ShowRightButton {
      set { this.btnRightButton.Visible = value; }
    }
    public override string HeaderText {
      set { this.lbHeaderTitle.Text = value; }
    }
    public override string FooterText {
      set { this.lbFooterTitle.Text = value; }
    }
    public override string LeftButtonText {
      set { this.btnLeftButton.Text = value; }
    }
    public override string RightButtonText {
      set { this.btnRightButton.Text = value; }
    }
    /// <summary>
    /// The header draws this image with the BestFit background style set in InitializeComponent.
    /// </summary>
    public override System.Drawing.Bitmap TopPanelTexture {
      set { this.pnlHeader.BackgroundImage = value; }
    }
    public override System.Drawing.Bitmap HeaderLeftLogo {
      set { this.pnlHeaderLeftLogo.Image = value; }
    }
    public override System.Drawing.Bitmap TopPanelPictureRight {
      set { this.topPanelPictureRight.Image = value; }
    }
    /// <summary>
    /// Returns the live footer control, so callers change the button shown on the form.
    /// </summary>
    public override ButtonIDeskNew ButtonRight {
      get { return btnRightButton; }
    }
    /// <summary>
    /// Returns the live left footer button, as ButtonRight does for the right one.
    /// </summary>
    public override ButtonIDeskNew ButtonLeft {
      get { return btnLeftButton; }
    }

    #region ** Constructores y destructores **

    /// <summary>
    /// Only builds the controls; the controller is read in PrepararFormulario, not here.
    /// </summary>
    public FormIDeskGift() {
      // Llamada requerida para el Diseñador de Windows Form.
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      // The toolbars manager is created inside components, so it is released here. components is
      // null only if InitializeComponent never ran.
      if( disposing && components != null ) {
        components.Dispose();
      }
      // Runs whether or not disposing is true, after components has been released when it is.
      base.Dispose( disposing );
    }
    #endregion

    #region ** Funciones sobreescritas **

    /// <summary>
    /// All three toolbars start hidden. A null lookup is skipped, so a toolbar missing from the
    /// manager does not stop the others from being hidden.
    /// </summary>
    protected override void PrepararBarras() {
      // The three ids name the three toolbars added to toolbarsManager in InitializeComponent:
      // ToolbarContexto (floating), ToolbarEditar and ToolbarRedEyes.
      UltraToolbar toolBar = ObtenerToolbar( IdToolbar.ToolbarContexto );
      if(toolBar != null) {
        toolBar.Visible = false;
      }
      toolBar = ObtenerToolbar( IdToolbar.ToolbarEditar );
      if(toolBar != null) {
        toolBar.Visible = false;
      }
      toolBar = ObtenerToolbar( IdToolbar.ToolbarRedEyes );
      if(toolBar != null) {
        toolBar.Visible = false;
      }
    }

    protected override void PrepararFormulario() {
      // The cast throws if the controller is not a ControladorIDeskGift. The icon and caption read
      // here replace those set in InitializeComponent.
      iDeskGiftControler idcontroller = ((ControladorIDeskGift)this.ObtenerControlador()).ObtenerDeskController();
      this.WindowState = idcontroller.WindowState;
      this.MinimumSize = idcontroller.MinimumSize;
      this.Icon = idcontroller.Icon;
      this.Text = idcontroller.CaptionText;
    }

    protected override void PrepararVistas() {
      // Every view is constructed here, so all of them exist and are docked in panelVistas before
      // any navigation happens.
      AgregarVista(  IdVista.VistaInicio, new VistaInicio()  );
      AgregarVista(  IdVista.VistaElegirPlantilla, new VistaElegirPlantilla()  );
      AgregarVista(  IdVista.VistaCargarPedido  , new VistaCargarPedido()  );
      AgregarVista(  IdVista.VistaElegirFamilia  , new VistaElegirFamilia()  );
      AgregarVista(  IdVista.VistaElegirProducto, new VistaElegirProducto()  );
      AgregarVista(  IdVista.VistaElegirVariante, new VistaElegirVariante()  );
      AgregarVista(  IdVista.VistaElegirFotos, new VistaElegirFotos()  );
      AgregarVista(  IdVista.VistaCargandoAlbum, new VistaCargandoAlbum()  );
      AgregarVista(  IdVista.VistaElegirComposicion, new VistaElegirComposicion()  );
      AgregarVista(  IdVista.VistaComponerAlbum, new VistaComponerAlbum()  );
      AgregarVista(  IdVista.VistaConfigurandoAlbum, new VistaConfigurandoAlbum()  );

      // The generic edit and review ids are bound to gift views, so navigating by those ids shows
      // the gift screens.
      AgregarVista(  IdVista.VistaEditarProducto, new VistaEditarGift()  );

      AgregarVista(  IdVista.VistaRevisarPedido, new VistaRevisarGift()  );
      AgregarVista(  IdVista.VistaPrepararPedido , new VistaPrepararPedido()  );
      AgregarVista(  IdVista.VistaFinalizarPedido, new VistaFinalizarPedido()  );
      AgregarVista(  IdVista.VistaRedEyes, new VistaRedEyes()  );
      AgregarVista(  IdVista.VistaAjustes, new VistaAjustes());
    }

    /// <summary>
    /// Each view is registered under the text of its id and also docked in panelVistas.
    /// </summary>
    protected override void AgregarVista( IdVista idVista, VistaControl vista ){
      // The key is the enum member's name, so IdVista.VistaEditarProducto is stored as
      // "VistaEditarProducto" even though the control registered under it is a VistaEditarGift.
      base.Vistas.AgregarVista( idVista, idVista.ToString(), vista  );
      panelVistas.AcoplarVista(vista);
    }

    /// <summary>
    /// Returns the manager whose toolbars PrepararBarras hides and whose ToolClick event reaches
    /// toolbarsManager_ToolClick.
    /// </summary>
    public override UltraToolbarsManager ObtenerToolbarsManager() {
      return toolbarsManager;
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("ModoEdicion");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarEditar");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GUARDAR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdicion");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuVer");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuFotos");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VARIANTES_ALBUM");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarRedEyes");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER_EDICION");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarContexto");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoEditar");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GUARDAR");
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormIDeskGift));
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR");
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ELIMINAR");
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INSERTAR");
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AUTO");
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEPIA");
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GRAYSCALE");
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INTERCAMBIAR");
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_100");
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_75");
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_50");
      Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_ATRAS");
      Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_AL_FRENTE");
      Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_N");
      Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_S");
      Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_E");
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_O");
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_H");
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_V");
      Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR");
      Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_H");
      Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_V");
      Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_C");
      Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_O");
      Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_E");
      Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuOrganizar");
      Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_AL_FRENTE");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ENVIAR_ATRAS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_H");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_V");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_E");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_O");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAlinear");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuCentrar");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuIgualar");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_EFECTOS");
      Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_I");
      Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_D");
      Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
      Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_EFECTOS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GRAYSCALE");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SEPIA");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_100");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_75");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPACIDAD_50");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_200");
      Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_150");
      Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_100");
      Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_75");
      Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_50");
      Infragistics.Win.Appearance appearance73_ = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance77_ = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_TODO");
      Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuVer");
      Infragistics.Win.Appearance appearance77__ = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_TODO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_200");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_150");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_100");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_50");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VER_75");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_FOTO");
      Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
      Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_COPIAR");
      Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_CORTAR");
      Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_PEGAR");
      Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
      Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES");
      Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
      Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
      Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
      Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR");
      Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_V");
      Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_H");
      Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool19 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAlinear");
      Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_S");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_N");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_O");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_E");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_H");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_V");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ALINEAR_C");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuCentrar");
      Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_H");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR_V");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CENTRAR");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool21 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuIgualar");
      Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool103 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_H");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool104 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR_V");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool105 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IGUALAR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_RECTANGULO");
      Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_ELIPSE");
      Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool22 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMarco");
      Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool106 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_RECTANGULO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FORMA_ELIPSE");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool108 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_BORDES");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool109 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_1");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_2");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_3");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool112 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_SOMBRA");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool113 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SOMBRA");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool114 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_BORDES");
      Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool115 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_SOMBRA");
      Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool116 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SOMBRA");
      Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool117 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_1");
      Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool118 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_2");
      Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool119 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BORDES_3");
      Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("MenuCapas");
      Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool23 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdicion");
      Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool120 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool121 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool122 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool24 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
      Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool123 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_AUTO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool124 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AUTO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool125 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool126 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PERFECT_COLOR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool127 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES_ISYS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool128 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AVANZADO");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool25 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAgregar");
      Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool129 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_FOTO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool130 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AGREGAR_MARCO_TEXTO");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool26 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuFotos");
      Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool131 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool132 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_TODO");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool133 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_ENCAJAR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool134 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MENOS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool135 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_MAS");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool136 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_D");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool137 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ROTAR_I");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool138 = new Infragistics.Win.UltraWinToolbars.ButtonTool("INTERCAMBIAR");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool139 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QUITAR_AJUSTE_AUTO");
      Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool140 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_H");
      Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool141 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VOLTEAR_V");
      Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool27 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuContextoEditar");
      Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool142 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool143 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_REHACER");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool144 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_ELIMINAR");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool28 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuFotos");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool29 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuAjustes");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool30 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEfectos");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool145 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZOOM_ENCAJAR");
      Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool146 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_AVANZADO");
      Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool147 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RED_EYES_ISYS");
      Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool148 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PERFECT_COLOR");
      Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool149 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VARIANTES_ALBUM");
      Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool150 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EDITAR_DESHACER_EDICION");
      Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
      this.panelVistas = new Fenvavik.Aplicacion.Presentacion.CtrlPanelVista();
      this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.Fill_Panel = new System.Windows.Forms.Panel();
      this._Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.pnlHeaderTitle = new fenvavik.CommonControls.PanelEx();
      this.pnlHeaderTitleHorizontalLine = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lbHeaderTitle = new System.Windows.Forms.Label();
      this.pnlHeader = new fenvavik.CommonControls.BorderPanel();
      this.pnlHeaderHorizontalLine = new System.Windows.Forms.Panel();
      this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
      this.pnlHeaderLeftLogo = new System.Windows.Forms.PictureBox();
      this.topPanelPictureRight = new System.Windows.Forms.PictureBox();
      this.pnlFooter = new fenvavik.CommonControls.PanelEx();
      this.btnLeftButton = new fenvavik.CommonControls.ButtonIDeskNew();
      this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
      this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
      this.lbFooterTitle = new System.Windows.Forms.Label();
      this.pnlFooterHorizontalLine = new System.Windows.Forms.Panel();
      this.btnRightButton = new fenvavik.CommonControls.ButtonIDeskNew();
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
      this.Fill_Panel.SuspendLayout();
      this.pnlHeaderTitle.SuspendLayout();
      this.pnlHeader.SuspendLayout();
      this.pnlFooter.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelVistas
      // 
      this.panelVistas.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelVistas.Location = new System.Drawing.Point(0, 123);
      this.panelVistas.Name = "panelVistas";
      this.panelVistas.Size = new System.Drawing.Size(1016, 423);
      this.panelVistas.TabIndex = 0;
      // 
      // toolbarsManager
      // 
      this.toolbarsManager.AlwaysShowFullMenus = true;
      appearance7.BackColor = System.Drawing.Color.White;
      appearance7.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
      appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance7.FontData.Name = "Arial";
      appearance7.FontData.SizeInPoints = 8F;
      appearance7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this.toolbarsManager.Appearance = appearance7;
      this.toolbarsManager.DesignerFlags = 1;
      appearance9.BackColor = System.Drawing.Color.Transparent;
      appearance9.BackColor2 = System.Drawing.Color.Transparent;
      this.toolbarsManager.DockAreaAppearance = appearance9;
      appearance13.BackColor = System.Drawing.Color.Transparent;
      appearance13.BackColor2 = System.Drawing.Color.Transparent;
      this.toolbarsManager.DockAreaVerticalAppearance = appearance13;
      this.toolbarsManager.DockWithinContainer = this.Fill_Panel;
      this.toolbarsManager.FlatMode = true;
      this.toolbarsManager.ImageSizeLarge = new System.Drawing.Size(26, 26);
      this.toolbarsManager.LockToolbars = true;
      optionSet1.AllowAllUp = false;
      this.toolbarsManager.OptionSets.Add(optionSet1);
      this.toolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
      this.toolbarsManager.ShowFullMenusDelay = 500;
      this.toolbarsManager.ShowQuickCustomizeButton = false;
      this.toolbarsManager.SupportThemes = false;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.ShowInToolbarList = false;
      ultraToolbar1.Text = "Edición";
      buttonTool6.InstanceProps.IsFirstInGroup = true;
      popupMenuTool2.InstanceProps.IsFirstInGroup = true;
      popupMenuTool8.InstanceProps.IsFirstInGroup = true;
      buttonTool2.InstanceProps.IsFirstInGroup = true;
      ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      buttonTool3,
                                                                                      buttonTool6,
                                                                                      buttonTool8,
                                                                                      popupMenuTool2,
                                                                                      popupMenuTool8,
                                                                                      popupMenuTool9,
                                                                                      buttonTool1,
                                                                                      popupMenuTool10,
                                                                                      popupMenuTool11,
                                                                                      buttonTool2});
      ultraToolbar2.DockedColumn = 0;
      ultraToolbar2.DockedRow = 1;
      ultraToolbar2.ShowInToolbarList = false;
      ultraToolbar2.Text = "RedEyes";
      buttonTool9.InstanceProps.IsFirstInGroup = true;
      ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      buttonTool9,
                                                                                      buttonTool10,
                                                                                      buttonTool11,
                                                                                      buttonTool18});
      ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
      ultraToolbar3.FloatingLocation = new System.Drawing.Point(1104, 168);
      ultraToolbar3.FloatingSize = new System.Drawing.Size(128, 94);
      ultraToolbar3.Text = "Contexto";
      ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      popupMenuTool12});
      this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                    ultraToolbar1,
                                                                                                    ultraToolbar2,
                                                                                                    ultraToolbar3});
      this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.toolbarsManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
      this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      this.toolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
      this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      appearance6.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance6.Image = ((object)(resources.GetObject("appearance4.Image")));
      buttonTool4.SharedProps.AppearancesLarge.Appearance = appearance6;
      buttonTool4.SharedProps.Caption = "Guardar";
      buttonTool4.SharedProps.Category = "Archivo";
      buttonTool4.SharedProps.CustomizerCaption = "Guardar";
      buttonTool4.SharedProps.ToolTipText = "Guardar";
      buttonTool4.SharedProps.Visible = false;
      appearance8.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance8.Image = ((object)(resources.GetObject("appearance5.Image")));
      buttonTool19.SharedProps.AppearancesLarge.Appearance = appearance8;
      appearance10.Image = ((object)(resources.GetObject("appearance6.Image")));
      buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance10;
      buttonTool19.SharedProps.Caption = "Deshacer";
      buttonTool19.SharedProps.Category = "Edición";
      buttonTool19.SharedProps.CustomizerCaption = "Deshacer";
      buttonTool19.SharedProps.ToolTipText = "Deshacer";
      appearance12.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance12.Image = ((object)(resources.GetObject("appearance7.Image")));
      buttonTool20.SharedProps.AppearancesLarge.Appearance = appearance12;
      appearance11.Image = ((object)(resources.GetObject("appearance8.Image")));
      buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance11;
      buttonTool20.SharedProps.Caption = "Rehacer";
      buttonTool20.SharedProps.Category = "Edición";
      buttonTool20.SharedProps.CustomizerCaption = "Rehacer";
      buttonTool20.SharedProps.ToolTipText = "Rehacer";
      appearance14.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance14.Image = ((object)(resources.GetObject("appearance9.Image")));
      buttonTool23.SharedProps.AppearancesLarge.Appearance = appearance14;
      appearance15.Image = ((object)(resources.GetObject("appearance10.Image")));
      buttonTool23.SharedProps.AppearancesSmall.Appearance = appearance15;
      buttonTool23.SharedProps.Caption = "Quitar foto";
      buttonTool23.SharedProps.Category = "Diseño";
      buttonTool23.SharedProps.ToolTipText = "Quitar foto";
      appearance17.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance17.Image = ((object)(resources.GetObject("appearance11.Image")));
      buttonTool25.SharedProps.AppearancesLarge.Appearance = appearance17;
      appearance16.Image = ((object)(resources.GetObject("appearance12.Image")));
      buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance16;
      buttonTool25.SharedProps.Caption = "Eliminar foto";
      buttonTool25.SharedProps.Category = "Diseño";
      buttonTool25.SharedProps.ToolTipText = "Eliminar foto";
      appearance18.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance18.Image = ((object)(resources.GetObject("appearance13.Image")));
      buttonTool27.SharedProps.AppearancesLarge.Appearance = appearance18;
      appearance19.Image = ((object)(resources.GetObject("appearance14.Image")));
      buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance19;
      buttonTool27.SharedProps.Caption = "Insertar foto";
      buttonTool27.SharedProps.Category = "Diseño";
      buttonTool27.SharedProps.ToolTipText = "Insertar foto";
      appearance21.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance21.Image = ((object)(resources.GetObject("appearance15.Image")));
      buttonTool29.SharedProps.AppearancesLarge.Appearance = appearance21;
      appearance20.Image = ((object)(resources.GetObject("appearance16.Image")));
      buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance20;
      buttonTool29.SharedProps.Caption = "Ajustar color";
      buttonTool29.SharedProps.Category = "Diseño";
      buttonTool29.SharedProps.ToolTipText = "Ajustar color";
      appearance23.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance23.Image = ((object)(resources.GetObject("appearance17.Image")));
      buttonTool43.SharedProps.AppearancesLarge.Appearance = appearance23;
      appearance22.Image = ((object)(resources.GetObject("appearance18.Image")));
      buttonTool43.SharedProps.AppearancesSmall.Appearance = appearance22;
      buttonTool43.SharedProps.Caption = "Sepia";
      buttonTool43.SharedProps.Category = "Diseño";
      buttonTool43.SharedProps.ToolTipText = "Sepia";
      appearance25.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance25.Image = ((object)(resources.GetObject("appearance19.Image")));
      buttonTool45.SharedProps.AppearancesLarge.Appearance = appearance25;
      appearance26.Image = ((object)(resources.GetObject("appearance20.Image")));
      buttonTool45.SharedProps.AppearancesSmall.Appearance = appearance26;
      buttonTool45.SharedProps.Caption = "Blanco y negro";
      buttonTool45.SharedProps.Category = "Diseño";
      buttonTool45.SharedProps.ToolTipText = "Blanco y negro";
      appearance27.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance27.Image = ((object)(resources.GetObject("appearance21.Image")));
      buttonTool39.SharedProps.AppearancesLarge.Appearance = appearance27;
      appearance28.Image = ((object)(resources.GetObject("appearance22.Image")));
      buttonTool39.SharedProps.AppearancesSmall.Appearance = appearance28;
      buttonTool39.SharedProps.Caption = "Intercambiar fotos";
      buttonTool39.SharedProps.Category = "Diseño";
      buttonTool39.SharedProps.ToolTipText = "Intercambiar fotos";
      appearance29.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance29.Image = ((object)(resources.GetObject("appearance23.Image")));
      buttonTool31.SharedProps.AppearancesLarge.Appearance = appearance29;
      appearance30.Image = ((object)(resources.GetObject("appearance24.Image")));
      buttonTool31.SharedProps.AppearancesSmall.Appearance = appearance30;
      buttonTool31.SharedProps.Caption = "Opacidad 100%";
      buttonTool31.SharedProps.Category = "Diseño";
      buttonTool31.SharedProps.ToolTipText = "Opacidad 100%";
      appearance31.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance31.Image = ((object)(resources.GetObject("appearance25.Image")));
      buttonTool34.SharedProps.AppearancesLarge.Appearance = appearance31;
      appearance32.Image = ((object)(resources.GetObject("appearance26.Image")));
      buttonTool34.SharedProps.AppearancesSmall.Appearance = appearance32;
      buttonTool34.SharedProps.Caption = "Opacidad 75%";
      buttonTool34.SharedProps.Category = "Diseño";
      buttonTool34.SharedProps.ToolTipText = "Opacidad 75%";
      appearance33.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance33.Image = ((object)(resources.GetObject("appearance27.Image")));
      buttonTool33.SharedProps.AppearancesLarge.Appearance = appearance33;
      appearance34.Image = ((object)(resources.GetObject("appearance28.Image")));
      buttonTool33.SharedProps.AppearancesSmall.Appearance = appearance34;
      buttonTool33.SharedProps.Caption = "Opacidad 50%";
      buttonTool33.SharedProps.Category = "Diseño";
      buttonTool33.SharedProps.ToolTipText = "Opacidad 50%";
      appearance36.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool40.SharedProps.AppearancesLarge.Appearance = appearance36;
      appearance35.Image = ((object)(resources.GetObject("appearance30.Image")));
      buttonTool40.SharedProps.AppearancesSmall.Appearance = appearance35;
      buttonTool40.SharedProps.Caption = "Enviar atrás";
      buttonTool40.SharedProps.Category = "Diseño";
      buttonTool40.SharedProps.ToolTipText = "Enviar atrás";
      appearance38.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool41.SharedProps.AppearancesLarge.Appearance = appearance38;
      appearance37.Image = ((object)(resources.GetObject("appearance32.Image")));
      buttonTool41.SharedProps.AppearancesSmall.Appearance = appearance37;
      buttonTool41.SharedProps.Caption = "Traer al frente";
      buttonTool41.SharedProps.Category = "Diseño";
      buttonTool41.SharedProps.ToolTipText = "Traer al frente";
      appearance40.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool48.SharedProps.AppearancesLarge.Appearance = appearance40;
      appearance39.Image = ((object)(resources.GetObject("appearance34.Image")));
      buttonTool48.SharedProps.AppearancesSmall.Appearance = appearance39;
      buttonTool48.SharedProps.Caption = "Alinear arriba";
      buttonTool48.SharedProps.Category = "Diseño";
      buttonTool48.SharedProps.ToolTipText = "Alinear arriba";
      appearance42.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool49.SharedProps.AppearancesLarge.Appearance = appearance42;
      appearance43.Image = ((object)(resources.GetObject("appearance36.Image")));
      buttonTool49.SharedProps.AppearancesSmall.Appearance = appearance43;
      buttonTool49.SharedProps.Caption = "Alinear abajo";
      buttonTool49.SharedProps.Category = "Diseño";
      buttonTool49.SharedProps.ToolTipText = "Alinear abajo";
      appearance44.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool50.SharedProps.AppearancesLarge.Appearance = appearance44;
      appearance45.Image = ((object)(resources.GetObject("appearance38.Image")));
      buttonTool50.SharedProps.AppearancesSmall.Appearance = appearance45;
      buttonTool50.SharedProps.Caption = "Alinear derecha";
      buttonTool50.SharedProps.Category = "Diseño";
      buttonTool50.SharedProps.ToolTipText = "Alinear derecha";
      appearance46.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool51.SharedProps.AppearancesLarge.Appearance = appearance46;
      appearance48.Image = ((object)(resources.GetObject("appearance40.Image")));
      buttonTool51.SharedProps.AppearancesSmall.Appearance = appearance48;
      buttonTool51.SharedProps.Caption = "Alinear izquierda";
      buttonTool51.SharedProps.Category = "Diseño";
      buttonTool51.SharedProps.ToolTipText = "Alinear izquierda";
      appearance49.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool52.SharedProps.AppearancesLarge.Appearance = appearance49;
      appearance50.Image = ((object)(resources.GetObject("appearance42.Image")));
      buttonTool52.SharedProps.AppearancesSmall.Appearance = appearance50;
      buttonTool52.SharedProps.Caption = "Igualar tamaño horizontal";
      buttonTool52.SharedProps.Category = "Diseño";
      buttonTool52.SharedProps.ToolTipText = "Igualar tamaño horizontal";
      appearance51.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool53.SharedProps.AppearancesLarge.Appearance = appearance51;
      appearance52.Image = ((object)(resources.GetObject("appearance44.Image")));
      buttonTool53.SharedProps.AppearancesSmall.Appearance = appearance52;
      buttonTool53.SharedProps.Caption = "Igualar tamaño vertical";
      buttonTool53.SharedProps.Category = "Diseño";
      buttonTool53.SharedProps.ToolTipText = "Igualar tamaño vertical";
      appearance53.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool54.SharedProps.AppearancesLarge.Appearance = appearance53;
      appearance47.Image = ((object)(resources.GetObject("appearance46.Image")));
      buttonTool54.SharedProps.AppearancesSmall.Appearance = appearance47;
      buttonTool54.SharedProps.Caption = "Igualar ambos tamaños";
      buttonTool54.SharedProps.Category = "Diseño";
      buttonTool54.SharedProps.ToolTipText = "Igualar ambos tamaños";
      appearance54.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool42.SharedProps.AppearancesLarge.Appearance = appearance54;
      appearance41.Image = ((object)(resources.GetObject("appearance48.Image")));
      buttonTool42.SharedProps.AppearancesSmall.Appearance = appearance41;
      buttonTool42.SharedProps.Caption = "Alinear horizontalmente";
      buttonTool42.SharedProps.Category = "Diseño";
      buttonTool42.SharedProps.ToolTipText = "Alinear horizontalmente";
      appearance55.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool47.SharedProps.AppearancesLarge.Appearance = appearance55;
      appearance5.Image = ((object)(resources.GetObject("appearance50.Image")));
      buttonTool47.SharedProps.AppearancesSmall.Appearance = appearance5;
      buttonTool47.SharedProps.Caption = "Alinear verticalmente";
      buttonTool47.SharedProps.Category = "Diseño";
      buttonTool47.SharedProps.ToolTipText = "Alinear verticalmente";
      appearance56.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool12.SharedProps.AppearancesLarge.Appearance = appearance56;
      appearance57.Image = ((object)(resources.GetObject("appearance52.Image")));
      buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance57;
      buttonTool12.SharedProps.Caption = "Alinear centros";
      buttonTool12.SharedProps.Category = "Diseño";
      buttonTool12.SharedProps.ToolTipText = "Alinear centros";
      appearance58.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool44.SharedProps.AppearancesLarge.Appearance = appearance58;
      appearance59.Image = ((object)(resources.GetObject("appearance54.Image")));
      buttonTool44.SharedProps.AppearancesSmall.Appearance = appearance59;
      buttonTool44.SharedProps.Caption = "Voltear izquierda";
      buttonTool44.SharedProps.Category = "Diseño";
      buttonTool44.SharedProps.ToolTipText = "Voltear izquierda";
      appearance60.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool46.SharedProps.AppearancesLarge.Appearance = appearance60;
      appearance61.Image = ((object)(resources.GetObject("appearance56.Image")));
      buttonTool46.SharedProps.AppearancesSmall.Appearance = appearance61;
      buttonTool46.SharedProps.Caption = "Voltear derecha";
      buttonTool46.SharedProps.Category = "Diseño";
      buttonTool46.SharedProps.ToolTipText = "Voltear derecha";
      appearance62.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool13.SharedProps.AppearancesLarge.Appearance = appearance62;
      popupMenuTool13.SharedProps.Caption = "Organizar";
      popupMenuTool13.SharedProps.Category = "Diseño";
      popupMenuTool13.SharedProps.ToolTipText = "Organizar";
      buttonTool35.InstanceProps.IsFirstInGroup = true;
      buttonTool37.InstanceProps.IsFirstInGroup = true;
      popupMenuTool14.InstanceProps.IsFirstInGroup = true;
      popupMenuTool15.InstanceProps.IsFirstInGroup = true;
      popupMenuTool16.InstanceProps.IsFirstInGroup = true;
      popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool13,
                                                                                        buttonTool24,
                                                                                        buttonTool35,
                                                                                        buttonTool36,
                                                                                        buttonTool37,
                                                                                        buttonTool38,
                                                                                        popupMenuTool14,
                                                                                        popupMenuTool15,
                                                                                        popupMenuTool16});
      appearance63.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance63.Image = ((object)(resources.GetObject("appearance58.Image")));
      buttonTool55.SharedProps.AppearancesLarge.Appearance = appearance63;
      appearance64.Image = ((object)(resources.GetObject("appearance59.Image")));
      buttonTool55.SharedProps.AppearancesSmall.Appearance = appearance64;
      buttonTool55.SharedProps.Caption = "Quitar efectos";
      buttonTool55.SharedProps.Category = "Diseño";
      buttonTool55.SharedProps.ToolTipText = "Quitar efectos";
      appearance65.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance65.Image = ((object)(resources.GetObject("appearance60.Image")));
      buttonTool30.SharedProps.AppearancesLarge.Appearance = appearance65;
      appearance66.Image = ((object)(resources.GetObject("appearance61.Image")));
      buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance66;
      buttonTool30.SharedProps.Caption = "Rotar foto izquierda";
      buttonTool30.SharedProps.Category = "Diseño";
      buttonTool30.SharedProps.ToolTipText = "Rotar foto izquierda";
      appearance67.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance67.Image = ((object)(resources.GetObject("appearance62.Image")));
      buttonTool22.SharedProps.AppearancesLarge.Appearance = appearance67;
      appearance68.Image = ((object)(resources.GetObject("appearance63.Image")));
      buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance68;
      buttonTool22.SharedProps.Caption = "Rotar foto derecha";
      buttonTool22.SharedProps.Category = "Diseño";
      buttonTool22.SharedProps.ToolTipText = "Rotar foto derecha";
      appearance69.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance69.Image = ((object)(resources.GetObject("appearance64.Image")));
      popupMenuTool17.SharedProps.AppearancesLarge.Appearance = appearance69;
      popupMenuTool17.SharedProps.Caption = "Efectos";
      popupMenuTool17.SharedProps.Category = "Diseño";
      popupMenuTool17.SharedProps.ToolTipText = "Efectos";
      buttonTool57.InstanceProps.IsFirstInGroup = true;
      buttonTool59.InstanceProps.IsFirstInGroup = true;
      popupMenuTool17.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool56,
                                                                                        buttonTool57,
                                                                                        buttonTool58,
                                                                                        buttonTool59,
                                                                                        buttonTool60,
                                                                                        buttonTool61});
      appearance70.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance70.Image = ((object)(resources.GetObject("appearance65.Image")));
      buttonTool62.SharedProps.AppearancesLarge.Appearance = appearance70;
      appearance71.Image = ((object)(resources.GetObject("appearance66.Image")));
      buttonTool62.SharedProps.AppearancesSmall.Appearance = appearance71;
      buttonTool62.SharedProps.Caption = "Ampliar al 200% ";
      buttonTool62.SharedProps.Category = "Edición";
      buttonTool62.SharedProps.ToolTipText = "Ampliar al 200% ";
      appearance72.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance72.Image = ((object)(resources.GetObject("appearance67.Image")));
      buttonTool63.SharedProps.AppearancesLarge.Appearance = appearance72;
      appearance73.Image = ((object)(resources.GetObject("appearance68.Image")));
      buttonTool63.SharedProps.AppearancesSmall.Appearance = appearance73;
      buttonTool63.SharedProps.Caption = "Ampliar al 150%";
      buttonTool63.SharedProps.Category = "Edición";
      buttonTool63.SharedProps.ToolTipText = "Ampliar al 150%";
      appearance74.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool64.SharedProps.AppearancesLarge.Appearance = appearance74;
      appearance75.Image = ((object)(resources.GetObject("appearance70.Image")));
      buttonTool64.SharedProps.AppearancesSmall.Appearance = appearance75;
      buttonTool64.SharedProps.Caption = "Ver tamaño real";
      buttonTool64.SharedProps.Category = "Edición";
      buttonTool64.SharedProps.ToolTipText = "Ver tamaño real";
      appearance76.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance76.Image = ((object)(resources.GetObject("appearance71.Image")));
      buttonTool65.SharedProps.AppearancesLarge.Appearance = appearance76;
      appearance77.Image = ((object)(resources.GetObject("appearance72.Image")));
      buttonTool65.SharedProps.AppearancesSmall.Appearance = appearance77;
      buttonTool65.SharedProps.Caption = "Reducir al 75%";
      buttonTool65.SharedProps.Category = "Edición";
      buttonTool65.SharedProps.ToolTipText = "Reducir al 75%";
      appearance73_.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance73_.Image = ((object)(resources.GetObject("appearance73.Image")));
      buttonTool66.SharedProps.AppearancesLarge.Appearance = appearance73_;
      appearance77_.Image = ((object)(resources.GetObject("appearance74.Image")));
      buttonTool66.SharedProps.AppearancesSmall.Appearance = appearance77_;
      buttonTool66.SharedProps.Caption = "Reducir al 50%";
      buttonTool66.SharedProps.Category = "Edición";
      buttonTool66.SharedProps.ToolTipText = "Reducir al 50%";
      appearance78.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool67.SharedProps.AppearancesLarge.Appearance = appearance78;
      appearance79.Image = ((object)(resources.GetObject("appearance76.Image")));
      buttonTool67.SharedProps.AppearancesSmall.Appearance = appearance79;
      buttonTool67.SharedProps.Caption = "Ver toda la hoja";
      buttonTool67.SharedProps.Category = "Edición";
      buttonTool67.SharedProps.ToolTipText = "Ver toda la hoja";
      appearance77__.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance77__.Image = ((object)(resources.GetObject("appearance77.Image")));
      popupMenuTool18.SharedProps.AppearancesLarge.Appearance = appearance77__;
      popupMenuTool18.SharedProps.Caption = "Ver";
      popupMenuTool18.SharedProps.Category = "Edición";
      popupMenuTool18.SharedProps.ToolTipText = "Ver";
      buttonTool69.InstanceProps.IsFirstInGroup = true;
      buttonTool71.InstanceProps.IsFirstInGroup = true;
      buttonTool72.InstanceProps.IsFirstInGroup = true;
      popupMenuTool18.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool68,
                                                                                        buttonTool69,
                                                                                        buttonTool70,
                                                                                        buttonTool71,
                                                                                        buttonTool72,
                                                                                        buttonTool73});
      appearance80.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance80.Image = ((object)(resources.GetObject("appearance78.Image")));
      buttonTool74.SharedProps.AppearancesLarge.Appearance = appearance80;
      appearance81.Image = ((object)(resources.GetObject("appearance79.Image")));
      buttonTool74.SharedProps.AppearancesSmall.Appearance = appearance81;
      buttonTool74.SharedProps.Caption = "Agregar foto";
      buttonTool74.SharedProps.Category = "Edición";
      buttonTool74.SharedProps.ToolTipText = "Agregar marco";
      appearance82.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance82.Image = ((object)(resources.GetObject("appearance80.Image")));
      buttonTool75.SharedProps.AppearancesLarge.Appearance = appearance82;
      appearance83.Image = ((object)(resources.GetObject("appearance81.Image")));
      buttonTool75.SharedProps.AppearancesSmall.Appearance = appearance83;
      buttonTool75.SharedProps.Caption = "Agregar texto";
      buttonTool75.SharedProps.Category = "Edición";
      buttonTool75.SharedProps.ToolTipText = "Agregar texto";
      appearance84.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool76.SharedProps.AppearancesLarge.Appearance = appearance84;
      appearance85.Image = ((object)(resources.GetObject("appearance83.Image")));
      buttonTool76.SharedProps.AppearancesSmall.Appearance = appearance85;
      buttonTool76.SharedProps.Caption = "Copiar";
      buttonTool76.SharedProps.Category = "Edición";
      buttonTool76.SharedProps.ToolTipText = "Copiar";
      appearance86.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool77.SharedProps.AppearancesLarge.Appearance = appearance86;
      appearance87.Image = ((object)(resources.GetObject("appearance85.Image")));
      buttonTool77.SharedProps.AppearancesSmall.Appearance = appearance87;
      buttonTool77.SharedProps.Caption = "Cortar";
      buttonTool77.SharedProps.Category = "Edición";
      buttonTool77.SharedProps.ToolTipText = "Cortar";
      appearance88.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool78.SharedProps.AppearancesLarge.Appearance = appearance88;
      appearance89.Image = ((object)(resources.GetObject("appearance87.Image")));
      buttonTool78.SharedProps.AppearancesSmall.Appearance = appearance89;
      buttonTool78.SharedProps.Caption = "Pegar";
      buttonTool78.SharedProps.Category = "Edición";
      buttonTool78.SharedProps.ToolTipText = "Pegar";
      appearance90.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool79.SharedProps.AppearancesLarge.Appearance = appearance90;
      appearance91.Image = ((object)(resources.GetObject("appearance89.Image")));
      buttonTool79.SharedProps.AppearancesSmall.Appearance = appearance91;
      buttonTool79.SharedProps.Caption = "Eliminar";
      buttonTool79.SharedProps.Category = "Edición";
      buttonTool79.SharedProps.ToolTipText = "Eliminar";
      appearance92.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance92.Image = ((object)(resources.GetObject("appearance90.Image")));
      buttonTool80.SharedProps.AppearancesLarge.Appearance = appearance92;
      appearance93.Image = ((object)(resources.GetObject("appearance91.Image")));
      buttonTool80.SharedProps.AppearancesSmall.Appearance = appearance93;
      buttonTool80.SharedProps.Caption = "Ojos rojos";
      buttonTool80.SharedProps.Category = "Diseño";
      buttonTool80.SharedProps.ToolTipText = "Ojos rojos";
      appearance94.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance94.Image = ((object)(resources.GetObject("appearance92.Image")));
      buttonTool81.SharedProps.AppearancesLarge.Appearance = appearance94;
      appearance95.Image = ((object)(resources.GetObject("appearance93.Image")));
      buttonTool81.SharedProps.AppearancesSmall.Appearance = appearance95;
      buttonTool81.SharedProps.Caption = "Ampliar foto";
      buttonTool81.SharedProps.Category = "Diseño";
      buttonTool81.SharedProps.ToolTipText = "Ampliar foto";
      appearance96.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance96.Image = ((object)(resources.GetObject("appearance94.Image")));
      buttonTool82.SharedProps.AppearancesLarge.Appearance = appearance96;
      appearance97.Image = ((object)(resources.GetObject("appearance95.Image")));
      buttonTool82.SharedProps.AppearancesSmall.Appearance = appearance97;
      buttonTool82.SharedProps.Caption = "Reducir foto";
      buttonTool82.SharedProps.Category = "Diseño";
      buttonTool82.SharedProps.ToolTipText = "Reducir foto";
      appearance98.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance98.Image = ((object)(resources.GetObject("appearance96.Image")));
      buttonTool83.SharedProps.AppearancesLarge.Appearance = appearance98;
      appearance99.Image = ((object)(resources.GetObject("appearance97.Image")));
      buttonTool83.SharedProps.AppearancesSmall.Appearance = appearance99;
      buttonTool83.SharedProps.Caption = "Restaurar encuadre";
      buttonTool83.SharedProps.Category = "Diseño";
      buttonTool83.SharedProps.ToolTipText = "Restaurar encuadre";
      appearance100.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool84.SharedProps.AppearancesLarge.Appearance = appearance100;
      appearance101.Image = ((object)(resources.GetObject("appearance99.Image")));
      buttonTool84.SharedProps.AppearancesSmall.Appearance = appearance101;
      buttonTool84.SharedProps.Caption = "Centrar";
      buttonTool84.SharedProps.Category = "Diseño";
      buttonTool84.SharedProps.ToolTipText = "Centrar";
      appearance102.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool85.SharedProps.AppearancesLarge.Appearance = appearance102;
      appearance103.Image = ((object)(resources.GetObject("appearance101.Image")));
      buttonTool85.SharedProps.AppearancesSmall.Appearance = appearance103;
      buttonTool85.SharedProps.Caption = "Centrar verticalmente";
      buttonTool85.SharedProps.Category = "Diseño";
      buttonTool85.SharedProps.ToolTipText = "Centrar verticalmente";
      appearance104.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool86.SharedProps.AppearancesLarge.Appearance = appearance104;
      appearance105.Image = ((object)(resources.GetObject("appearance103.Image")));
      buttonTool86.SharedProps.AppearancesSmall.Appearance = appearance105;
      buttonTool86.SharedProps.Caption = "Centrar horizontalmente";
      buttonTool86.SharedProps.Category = "Diseño";
      buttonTool86.SharedProps.ToolTipText = "Centrar horizontalmente";
      appearance106.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool19.SharedProps.AppearancesLarge.Appearance = appearance106;
      popupMenuTool19.SharedProps.Caption = "Alinear";
      popupMenuTool19.SharedProps.Category = "Diseño";
      popupMenuTool19.SharedProps.ToolTipText = "Alinear";
      buttonTool91.InstanceProps.IsFirstInGroup = true;
      buttonTool93.InstanceProps.IsFirstInGroup = true;
      popupMenuTool19.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool87,
                                                                                        buttonTool88,
                                                                                        buttonTool89,
                                                                                        buttonTool90,
                                                                                        buttonTool91,
                                                                                        buttonTool92,
                                                                                        buttonTool93});
      appearance118.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool20.SharedProps.AppearancesLarge.Appearance = appearance118;
      popupMenuTool20.SharedProps.Caption = "Centrar";
      popupMenuTool20.SharedProps.Category = "Diseño";
      popupMenuTool20.SharedProps.ToolTipText = "Centrar";
      buttonTool100.InstanceProps.IsFirstInGroup = true;
      popupMenuTool20.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool98,
                                                                                        buttonTool99,
                                                                                        buttonTool100});
      appearance121.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool21.SharedProps.AppearancesLarge.Appearance = appearance121;
      popupMenuTool21.SharedProps.Caption = "Igualar";
      popupMenuTool21.SharedProps.Category = "Diseño";
      popupMenuTool21.SharedProps.ToolTipText = "Igualar";
      buttonTool105.InstanceProps.IsFirstInGroup = true;
      popupMenuTool21.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool103,
                                                                                        buttonTool104,
                                                                                        buttonTool105});
      appearance122.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool101.SharedProps.AppearancesLarge.Appearance = appearance122;
      appearance123.Image = ((object)(resources.GetObject("appearance108.Image")));
      buttonTool101.SharedProps.AppearancesSmall.Appearance = appearance123;
      buttonTool101.SharedProps.Caption = "Forma rectangular";
      buttonTool101.SharedProps.Category = "Diseño";
      buttonTool101.SharedProps.ToolTipText = "Forma rectangular";
      appearance124.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool102.SharedProps.AppearancesLarge.Appearance = appearance124;
      appearance125.Image = ((object)(resources.GetObject("appearance110.Image")));
      buttonTool102.SharedProps.AppearancesSmall.Appearance = appearance125;
      buttonTool102.SharedProps.Caption = "Forma circular";
      buttonTool102.SharedProps.Category = "Diseño";
      buttonTool102.SharedProps.ToolTipText = "Forma circular";
      appearance126.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool22.SharedProps.AppearancesLarge.Appearance = appearance126;
      popupMenuTool22.SharedProps.Caption = "Marcos";
      popupMenuTool22.SharedProps.Category = "Diseño";
      popupMenuTool22.SharedProps.ToolTipText = "Marcos";
      buttonTool108.InstanceProps.IsFirstInGroup = true;
      buttonTool112.InstanceProps.IsFirstInGroup = true;
      popupMenuTool22.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool106,
                                                                                        buttonTool107,
                                                                                        buttonTool108,
                                                                                        buttonTool109,
                                                                                        buttonTool110,
                                                                                        buttonTool111,
                                                                                        buttonTool112,
                                                                                        buttonTool113});
      appearance127.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool114.SharedProps.AppearancesLarge.Appearance = appearance127;
      buttonTool114.SharedProps.Caption = "Quitar bordes";
      buttonTool114.SharedProps.Category = "Diseño";
      buttonTool114.SharedProps.ToolTipText = "Quitar bordes";
      appearance128.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool115.SharedProps.AppearancesLarge.Appearance = appearance128;
      buttonTool115.SharedProps.Caption = "Quitar sombra";
      buttonTool115.SharedProps.Category = "Diseño";
      buttonTool115.SharedProps.ToolTipText = "Quitar sombra";
      appearance129.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool116.SharedProps.AppearancesLarge.Appearance = appearance129;
      appearance131.Image = ((object)(resources.GetObject("appearance115.Image")));
      buttonTool116.SharedProps.AppearancesSmall.Appearance = appearance131;
      buttonTool116.SharedProps.Caption = "Agregar sombra";
      buttonTool116.SharedProps.Category = "Diseño";
      buttonTool116.SharedProps.ToolTipText = "Agregar sombra";
      appearance132.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool117.SharedProps.AppearancesLarge.Appearance = appearance132;
      appearance133.Image = ((object)(resources.GetObject("appearance117.Image")));
      buttonTool117.SharedProps.AppearancesSmall.Appearance = appearance133;
      buttonTool117.SharedProps.Caption = "Borde fino";
      buttonTool117.SharedProps.Category = "Diseño";
      buttonTool117.SharedProps.ToolTipText = "Borde fino";
      appearance134.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool118.SharedProps.AppearancesLarge.Appearance = appearance134;
      appearance135.Image = ((object)(resources.GetObject("appearance119.Image")));
      buttonTool118.SharedProps.AppearancesSmall.Appearance = appearance135;
      buttonTool118.SharedProps.Caption = "Borde medio";
      buttonTool118.SharedProps.Category = "Diseño";
      buttonTool118.SharedProps.ToolTipText = "Borde medio";
      appearance136.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool119.SharedProps.AppearancesLarge.Appearance = appearance136;
      appearance137.Image = ((object)(resources.GetObject("appearance121.Image")));
      buttonTool119.SharedProps.AppearancesSmall.Appearance = appearance137;
      buttonTool119.SharedProps.Caption = "Borde grueso";
      buttonTool119.SharedProps.Category = "Diseño";
      buttonTool119.SharedProps.ToolTipText = "Borde grueso";
      appearance138.Cursor = System.Windows.Forms.Cursors.Hand;
      comboBoxTool5.SharedProps.AppearancesLarge.Appearance = appearance138;
      comboBoxTool5.SharedProps.Caption = "Editar:";
      comboBoxTool5.SharedProps.Category = "Diseño";
      comboBoxTool5.SharedProps.ToolTipText = "Selecciona la capa activa";
      valueList2.DropDownListMinWidth = 0;
      comboBoxTool5.ValueList = valueList2;
      appearance139.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool23.SharedProps.AppearancesLarge.Appearance = appearance139;
      popupMenuTool23.SharedProps.Caption = "Edición";
      popupMenuTool23.SharedProps.Category = "Edición";
      popupMenuTool23.SharedProps.ToolTipText = "Edición";
      buttonTool122.InstanceProps.IsFirstInGroup = true;
      popupMenuTool23.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool120,
                                                                                        buttonTool121,
                                                                                        buttonTool122});
      appearance140.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance140.Image = ((object)(resources.GetObject("appearance124.Image")));
      popupMenuTool24.SharedProps.AppearancesLarge.Appearance = appearance140;
      popupMenuTool24.SharedProps.Caption = "Ajustes";
      popupMenuTool24.SharedProps.Category = "Diseño";
      popupMenuTool24.SharedProps.ToolTipText = "Ajustes";
      buttonTool125.InstanceProps.IsFirstInGroup = true;
      popupMenuTool24.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool123,
                                                                                        buttonTool124,
                                                                                        buttonTool125,
                                                                                        buttonTool126,
                                                                                        buttonTool127,
                                                                                        buttonTool128});
      appearance141.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool25.SharedProps.AppearancesLarge.Appearance = appearance141;
      popupMenuTool25.SharedProps.Caption = "Agregar";
      popupMenuTool25.SharedProps.Category = "Diseño";
      popupMenuTool25.SharedProps.ToolTipText = "Agregar";
      popupMenuTool25.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool129,
                                                                                        buttonTool130});
      appearance142.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance142.Image = ((object)(resources.GetObject("appearance126.Image")));
      popupMenuTool26.SharedProps.AppearancesLarge.Appearance = appearance142;
      popupMenuTool26.SharedProps.Caption = "Fotos";
      popupMenuTool26.SharedProps.Category = "Diseño";
      popupMenuTool26.SharedProps.ToolTipText = "Fotos";
      buttonTool132.InstanceProps.IsFirstInGroup = true;
      buttonTool134.InstanceProps.IsFirstInGroup = true;
      buttonTool136.InstanceProps.IsFirstInGroup = true;
      buttonTool138.InstanceProps.IsFirstInGroup = true;
      popupMenuTool26.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool131,
                                                                                        buttonTool132,
                                                                                        buttonTool133,
                                                                                        buttonTool134,
                                                                                        buttonTool135,
                                                                                        buttonTool136,
                                                                                        buttonTool137,
                                                                                        buttonTool138});
      appearance143.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance143.Image = ((object)(resources.GetObject("appearance127.Image")));
      buttonTool139.SharedProps.AppearancesLarge.Appearance = appearance143;
      appearance146.Image = ((object)(resources.GetObject("appearance128.Image")));
      buttonTool139.SharedProps.AppearancesSmall.Appearance = appearance146;
      buttonTool139.SharedProps.Caption = "Quitar ajuste color";
      buttonTool139.SharedProps.Category = "Diseño";
      buttonTool139.SharedProps.ToolTipText = "Quitar ajuste color";
      appearance147.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool140.SharedProps.AppearancesLarge.Appearance = appearance147;
      buttonTool140.SharedProps.Caption = "Hacer horizontal";
      buttonTool140.SharedProps.Category = "Diseño";
      buttonTool140.SharedProps.ToolTipText = "Hacer horizontal";
      appearance148.Cursor = System.Windows.Forms.Cursors.Hand;
      buttonTool141.SharedProps.AppearancesLarge.Appearance = appearance148;
      buttonTool141.SharedProps.Caption = "Hacer vertical";
      buttonTool141.SharedProps.Category = "Diseño";
      buttonTool141.SharedProps.ToolTipText = "Hacer vertical";
      appearance151.Cursor = System.Windows.Forms.Cursors.Hand;
      popupMenuTool27.SharedProps.AppearancesLarge.Appearance = appearance151;
      popupMenuTool27.SharedProps.Caption = "MenuContextoEditar";
      popupMenuTool27.SharedProps.Category = "Edición";
      buttonTool144.InstanceProps.IsFirstInGroup = true;
      popupMenuTool28.InstanceProps.IsFirstInGroup = true;
      popupMenuTool27.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        buttonTool142,
                                                                                        buttonTool143,
                                                                                        buttonTool144,
                                                                                        popupMenuTool28,
                                                                                        popupMenuTool29,
                                                                                        popupMenuTool30});
      appearance168.Image = ((object)(resources.GetObject("appearance132.Image")));
      buttonTool145.SharedProps.AppearancesSmall.Appearance = appearance168;
      buttonTool145.SharedProps.Caption = "Encajar dentro del marco";
      buttonTool145.SharedProps.Category = "Diseño";
      appearance169.Image = ((object)(resources.GetObject("appearance133.Image")));
      buttonTool146.SharedProps.AppearancesSmall.Appearance = appearance169;
      buttonTool146.SharedProps.Caption = "Edición avanzada";
      buttonTool146.SharedProps.Category = "Diseño";
      appearance170.Image = ((object)(resources.GetObject("appearance134.Image")));
      buttonTool147.SharedProps.AppearancesSmall.Appearance = appearance170;
      buttonTool147.SharedProps.Caption = "Ojos rojos automáticos";
      buttonTool147.SharedProps.Category = "Diseño";
      appearance171.Image = ((object)(resources.GetObject("appearance135.Image")));
      buttonTool148.SharedProps.AppearancesSmall.Appearance = appearance171;
      buttonTool148.SharedProps.Caption = "Ajustar Color";
      buttonTool148.SharedProps.Category = "Diseño";
      appearance172.Image = ((object)(resources.GetObject("appearance136.Image")));
      buttonTool149.SharedProps.AppearancesSmall.Appearance = appearance172;
      buttonTool149.SharedProps.Caption = "Variantes";
      buttonTool149.SharedProps.Category = "Diseño";
      appearance155.Cursor = System.Windows.Forms.Cursors.Hand;
      appearance155.Image = ((object)(resources.GetObject("appearance137.Image")));
      buttonTool150.SharedProps.AppearancesLarge.Appearance = appearance155;
      appearance156.Image = ((object)(resources.GetObject("appearance138.Image")));
      buttonTool150.SharedProps.AppearancesSmall.Appearance = appearance156;
      buttonTool150.SharedProps.Caption = "Deshacer";
      buttonTool150.SharedProps.Category = "Edición";
      buttonTool150.SharedProps.CustomizerCaption = "Deshacer";
      buttonTool150.SharedProps.ToolTipText = "Deshacer";
      this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                             buttonTool4,
                                                                                             buttonTool19,
                                                                                             buttonTool20,
                                                                                             buttonTool23,
                                                                                             buttonTool25,
                                                                                             buttonTool27,
                                                                                             buttonTool29,
                                                                                             buttonTool43,
                                                                                             buttonTool45,
                                                                                             buttonTool39,
                                                                                             buttonTool31,
                                                                                             buttonTool34,
                                                                                             buttonTool33,
                                                                                             buttonTool40,
                                                                                             buttonTool41,
                                                                                             buttonTool48,
                                                                                             buttonTool49,
                                                                                             buttonTool50,
                                                                                             buttonTool51,
                                                                                             buttonTool52,
                                                                                             buttonTool53,
                                                                                             buttonTool54,
                                                                                             buttonTool42,
                                                                                             buttonTool47,
                                                                                             buttonTool12,
                                                                                             buttonTool44,
                                                                                             buttonTool46,
                                                                                             popupMenuTool13,
                                                                                             buttonTool55,
                                                                                             buttonTool30,
                                                                                             buttonTool22,
                                                                                             popupMenuTool17,
                                                                                             buttonTool62,
                                                                                             buttonTool63,
                                                                                             buttonTool64,
                                                                                             buttonTool65,
                                                                                             buttonTool66,
                                                                                             buttonTool67,
                                                                                             popupMenuTool18,
                                                                                             buttonTool74,
                                                                                             buttonTool75,
                                                                                             buttonTool76,
                                                                                             buttonTool77,
                                                                                             buttonTool78,
                                                                                             buttonTool79,
                                                                                             buttonTool80,
                                                                                             buttonTool81,
                                                                                             buttonTool82,
                                                                                             buttonTool83,
                                                                                             buttonTool84,
                                                                                             buttonTool85,
                                                                                             buttonTool86,
                                                                                             popupMenuTool19,
                                                                                             popupMenuTool20,
                                                                                             popupMenuTool21,
                                                                                             buttonTool101,
                                                                                             buttonTool102,
                                                                                             popupMenuTool22,
                                                                                             buttonTool114,
                                                                                             buttonTool115,
                                                                                             buttonTool116,
                                                                                             buttonTool117,
                                                                                             buttonTool118,
                                                                                             buttonTool119,
                                                                                             comboBoxTool5,
                                                                                             popupMenuTool23,
                                                                                             popupMenuTool24,
                                                                                             popupMenuTool25,
                                                                                             popupMenuTool26,
                                                                                             buttonTool139,
                                                                                             buttonTool140,
                                                                                             buttonTool141,
                                                                                             popupMenuTool27,
                                                                                             buttonTool145,
                                                                                             buttonTool146,
                                                                                             buttonTool147,
                                                                                             buttonTool148,
                                                                                             buttonTool149,
                                                                                             buttonTool150});
      this.toolbarsManager.UseLargeImagesOnToolbar = true;
      this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
      // 
      // Fill_Panel
      // 
      this.Fill_Panel.Controls.Add(this.panelVistas);
      this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Left);
      this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Right);
      this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Top);
      this.Fill_Panel.Controls.Add(this._Fill_Panel_Toolbars_Dock_Area_Bottom);
      this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Fill_Panel.Location = new System.Drawing.Point(0, 138);
      this.Fill_Panel.Name = "Fill_Panel";
      this.Fill_Panel.Size = new System.Drawing.Size(1016, 546);
      this.Fill_Panel.TabIndex = 0;
      // 
      // _Fill_Panel_Toolbars_Dock_Area_Left
      // 
      this._Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.WhiteSmoke;
      this._Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this._Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 123);
      this._Fill_Panel_Toolbars_Dock_Area_Left.Name = "_Fill_Panel_Toolbars_Dock_Area_Left";
      this._Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 423);
      this._Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
      // 
      // _Fill_Panel_Toolbars_Dock_Area_Right
      // 
      this._Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.WhiteSmoke;
      this._Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this._Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 123);
      this._Fill_Panel_Toolbars_Dock_Area_Right.Name = "_Fill_Panel_Toolbars_Dock_Area_Right";
      this._Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 423);
      this._Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
      // 
      // _Fill_Panel_Toolbars_Dock_Area_Top
      // 
      this._Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.WhiteSmoke;
      this._Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this._Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._Fill_Panel_Toolbars_Dock_Area_Top.Name = "_Fill_Panel_Toolbars_Dock_Area_Top";
      this._Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 123);
      this._Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
      // 
      // _Fill_Panel_Toolbars_Dock_Area_Bottom
      // 
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.WhiteSmoke;
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 546);
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_Fill_Panel_Toolbars_Dock_Area_Bottom";
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
      this._Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
      // 
      // pnlHeaderTitle
      // 
      this.pnlHeaderTitle.BackColor = System.Drawing.Color.White;
      this.pnlHeaderTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeaderTitle.BackgroundImage")));
      this.pnlHeaderTitle.Controls.Add(this.pnlHeaderTitleHorizontalLine);
      this.pnlHeaderTitle.Controls.Add(this.panel1);
      this.pnlHeaderTitle.Controls.Add(this.lbHeaderTitle);
      this.pnlHeaderTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 108);
      this.pnlHeaderTitle.Name = "pnlHeaderTitle";
      this.pnlHeaderTitle.Size = new System.Drawing.Size(1016, 30);
      this.pnlHeaderTitle.TabIndex = 32;
      // 
      // pnlHeaderTitleHorizontalLine
      // 
      this.pnlHeaderTitleHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
      this.pnlHeaderTitleHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlHeaderTitleHorizontalLine.Location = new System.Drawing.Point(0, 29);
      this.pnlHeaderTitleHorizontalLine.Name = "pnlHeaderTitleHorizontalLine";
      this.pnlHeaderTitleHorizontalLine.Size = new System.Drawing.Size(1016, 1);
      this.pnlHeaderTitleHorizontalLine.TabIndex = 43;
      // 
      // panel1
      // 
      this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
      this.panel1.Location = new System.Drawing.Point(0, 59);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1028, 1);
      this.panel1.TabIndex = 1;
      // 
      // lbHeaderTitle
      // 
      this.lbHeaderTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.lbHeaderTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this.lbHeaderTitle.Location = new System.Drawing.Point(21, 7);
      this.lbHeaderTitle.Name = "lbHeaderTitle";
      this.lbHeaderTitle.Size = new System.Drawing.Size(784, 16);
      this.lbHeaderTitle.TabIndex = 13;
      this.lbHeaderTitle.Text = "Header title";
      this.lbHeaderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnlHeader
      // 
      this.pnlHeader.BackColor = System.Drawing.Color.White;
      this.pnlHeader.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.BestFit;
      this.pnlHeader.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
      this.pnlHeader.Controls.Add(this.pnlHeaderHorizontalLine);
      this.pnlHeader.Controls.Add(this.pnlHorizontalLineTop);
      this.pnlHeader.Controls.Add(this.pnlHeaderLeftLogo);
      this.pnlHeader.Controls.Add(this.topPanelPictureRight);
      this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeader.Location = new System.Drawing.Point(0, 0);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(1016, 108);
      this.pnlHeader.TabIndex = 31;
      // 
      // pnlHeaderHorizontalLine
      // 
      this.pnlHeaderHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
      this.pnlHeaderHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlHeaderHorizontalLine.Location = new System.Drawing.Point(0, 107);
      this.pnlHeaderHorizontalLine.Name = "pnlHeaderHorizontalLine";
      this.pnlHeaderHorizontalLine.Size = new System.Drawing.Size(1016, 1);
      this.pnlHeaderHorizontalLine.TabIndex = 44;
      // 
      // pnlHorizontalLineTop
      // 
      this.pnlHorizontalLineTop.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
      this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
      this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
      this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1028, 1);
      this.pnlHorizontalLineTop.TabIndex = 1;
      // 
      // pnlHeaderLeftLogo
      // 
      this.pnlHeaderLeftLogo.BackColor = System.Drawing.Color.Transparent;
      this.pnlHeaderLeftLogo.Image = ((System.Drawing.Image)(resources.GetObject("pnlHeaderLeftLogo.Image")));
      this.pnlHeaderLeftLogo.Location = new System.Drawing.Point(0, 0);
      this.pnlHeaderLeftLogo.Name = "pnlHeaderLeftLogo";
      this.pnlHeaderLeftLogo.Size = new System.Drawing.Size(400, 108);
      this.pnlHeaderLeftLogo.TabIndex = 0;
      this.pnlHeaderLeftLogo.TabStop = false;
      // 
      // topPanelPictureRight
      // 
      this.topPanelPictureRight.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      this.topPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
      this.topPanelPictureRight.Image = ((System.Drawing.Image)(resources.GetObject("topPanelPictureRight.Image")));
      this.topPanelPictureRight.Location = new System.Drawing.Point(672, 0);
      this.topPanelPictureRight.Name = "topPanelPictureRight";
      this.topPanelPictureRight.Size = new System.Drawing.Size(344, 108);
      this.topPanelPictureRight.TabIndex = 46;
      this.topPanelPictureRight.TabStop = false;
      // 
      // pnlFooter
      // 
      this.pnlFooter.BackColor = System.Drawing.Color.White;
      this.pnlFooter.Controls.Add(this.btnLeftButton);
      this.pnlFooter.Controls.Add(this.pnlButtonSeparator2);
      this.pnlFooter.Controls.Add(this.pnlButtonSeparator1);
      this.pnlFooter.Controls.Add(this.lbFooterTitle);
      this.pnlFooter.Controls.Add(this.pnlFooterHorizontalLine);
      this.pnlFooter.Controls.Add(this.btnRightButton);
      this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlFooter.Location = new System.Drawing.Point(0, 684);
      this.pnlFooter.Name = "pnlFooter";
      this.pnlFooter.Size = new System.Drawing.Size(1016, 50);
      this.pnlFooter.TabIndex = 33;
      // 
      // btnLeftButton
      // 
      this.btnLeftButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      appearance157.BackColor = System.Drawing.Color.Transparent;
      appearance157.BorderColor = System.Drawing.Color.Transparent;
      appearance157.BorderColor3DBase = System.Drawing.Color.Transparent;
      appearance157.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      appearance157.Image = ((object)(resources.GetObject("appearance139.Image")));
      appearance157.TextHAlign = Infragistics.Win.HAlign.Left;
      appearance157.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.btnLeftButton.Appearance = appearance157;
      this.btnLeftButton.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this.btnLeftButton.BackColor = System.Drawing.Color.Transparent;
      this.btnLeftButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
      this.btnLeftButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnLeftButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
      this.btnLeftButton.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
      appearance160.Image = ((object)(resources.GetObject("appearance140.Image")));
      this.btnLeftButton.HotTrackAppearance = appearance160;
      this.btnLeftButton.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
      this.btnLeftButton.HotTracking = true;
      this.btnLeftButton.ImageSize = new System.Drawing.Size(40, 24);
      this.btnLeftButton.Location = new System.Drawing.Point(8, 8);
      this.btnLeftButton.Name = "btnLeftButton";
      this.btnLeftButton.ShowFocusRect = false;
      this.btnLeftButton.ShowOutline = false;
      this.btnLeftButton.Size = new System.Drawing.Size(136, 34);
      this.btnLeftButton.SupportThemes = false;
      this.btnLeftButton.TabIndex = 47;
      this.btnLeftButton.Tag = "LEFT_BUTTON";
      this.btnLeftButton.Text = "Cancelar";
      this.btnLeftButton.Click += new System.EventHandler(this.btnLeftButton_Click);
      // 
      // pnlButtonSeparator2
      // 
      this.pnlButtonSeparator2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
      this.pnlButtonSeparator2.Location = new System.Drawing.Point(847, 11);
      this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
      this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
      this.pnlButtonSeparator2.TabIndex = 38;
      // 
      // pnlButtonSeparator1
      // 
      this.pnlButtonSeparator1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
      this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
      this.pnlButtonSeparator1.Location = new System.Drawing.Point(165, 8);
      this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
      this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
      this.pnlButtonSeparator1.TabIndex = 37;
      // 
      // lbFooterTitle
      // 
      this.lbFooterTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      this.lbFooterTitle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
      this.lbFooterTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this.lbFooterTitle.Location = new System.Drawing.Point(184, 13);
      this.lbFooterTitle.Name = "lbFooterTitle";
      this.lbFooterTitle.Size = new System.Drawing.Size(648, 24);
      this.lbFooterTitle.TabIndex = 13;
      this.lbFooterTitle.Text = " footer text";
      this.lbFooterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlFooterHorizontalLine
      // 
      this.pnlFooterHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
      this.pnlFooterHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlFooterHorizontalLine.Location = new System.Drawing.Point(0, 0);
      this.pnlFooterHorizontalLine.Name = "pnlFooterHorizontalLine";
      this.pnlFooterHorizontalLine.Size = new System.Drawing.Size(1016, 1);
      this.pnlFooterHorizontalLine.TabIndex = 44;
      // 
      // btnRightButton
      // 
      this.btnRightButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
      appearance159.BackColor = System.Drawing.Color.Transparent;
      appearance159.BorderColor = System.Drawing.Color.White;
      appearance159.BorderColor3DBase = System.Drawing.Color.Gray;
      appearance159.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      appearance159.Image = ((object)(resources.GetObject("appearance141.Image")));
      appearance159.ImageHAlign = Infragistics.Win.HAlign.Right;
      appearance159.ImageVAlign = Infragistics.Win.VAlign.Middle;
      appearance159.TextHAlign = Infragistics.Win.HAlign.Right;
      appearance159.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.btnRightButton.Appearance = appearance159;
      this.btnRightButton.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
      this.btnRightButton.BackColor = System.Drawing.Color.Transparent;
      this.btnRightButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
      this.btnRightButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnRightButton.Font = new System.Drawing.Font("Arial", 8F);
      this.btnRightButton.FontText = new System.Drawing.Font("Arial", 8F);
      appearance158.Image = ((object)(resources.GetObject("appearance142.Image")));
      this.btnRightButton.HotTrackAppearance = appearance158;
      this.btnRightButton.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
      this.btnRightButton.HotTracking = true;
      this.btnRightButton.ImageSize = new System.Drawing.Size(40, 24);
      this.btnRightButton.Location = new System.Drawing.Point(864, 8);
      this.btnRightButton.Name = "btnRightButton";
      this.btnRightButton.ShowFocusRect = false;
      this.btnRightButton.ShowOutline = false;
      this.btnRightButton.Size = new System.Drawing.Size(136, 34);
      this.btnRightButton.SupportThemes = false;
      this.btnRightButton.TabIndex = 46;
      this.btnRightButton.Tag = "RIGHT_BUTTON";
      this.btnRightButton.Text = "Continuar";
      this.btnRightButton.Click += new System.EventHandler(this.btnRightButton_Click);
      // 
      // FormIDeskGift
      // 
      this.AutoScale = false;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(1016, 734);
      this.Controls.Add(this.Fill_Panel);
      this.Controls.Add(this.pnlHeaderTitle);
      this.Controls.Add(this.pnlHeader);
      this.Controls.Add(this.pnlFooter);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormIDeskGift";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Fenvavik iDesk Gift";
      this.Load += new System.EventHandler(this.OnFormLoad);
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
      this.Fill_Panel.ResumeLayout(false);
      this.pnlHeaderTitle.ResumeLayout(false);
      this.pnlHeader.ResumeLayout(false);
      this.pnlFooter.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Manejadores de eventos tardíos

    /// <summary>
    /// If the container wishes to perform specific processing in response to the Click event
    /// associated with tools in the Tools collection (or tools in the Tools collection of
    /// any contained popup menus or menubar tools), it should handle the ToolClick event.
    /// </summary>
    private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
      // The tool Key is the command, so renaming a key in the designer changes what runs. Tools
      // that share a key, such as EDITAR_DESHACER in several menus, all run the same command.
      Comandos.DiferirComando( e.Tool.Key);
    }

    private void OnFormLoad( object sender, EventArgs e ){
    }

    private void btnLeftButton_Click(object sender, System.EventArgs e) {
      // The command is the Tag "LEFT_BUTTON", not the Text, so LeftButtonText can relabel the
      // button without changing what it does.
      Comandos.DiferirComando( btnLeftButton.Tag );
    }
    private void btnRightButton_Click(object sender, System.EventArgs e) {
      // The right button likewise sends its Tag "RIGHT_BUTTON", whatever its text.
      Comandos.DiferirComando( btnRightButton.Tag );
    }

    #endregion
  }
}
