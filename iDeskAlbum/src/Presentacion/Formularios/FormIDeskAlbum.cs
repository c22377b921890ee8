/*
 * Main window of the album application, built on FormMarco. It registers every view into a docking
 * panel and hides three toolbars. It also reads an AppearanceAlbum configuration file and puts its
 * images on the edit toolbar. Toolbar and button clicks are passed on as deferred commands, and on
 * exit it decides whether to save, discard or cancel. SetToolbarEditarSkin needs the appearance
 * field that LoadAppearance fills. If the skin is loaded while that field is still null, an error
 * is logged and the edit toolbar keeps its default images.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Fenvavik.Util.Traza;
using iDeskAlbum.Operacion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Presentacion.Vistas;
using Fenvavik.Aplicacion.Presentacion;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Controles.Animacion;
using fenvavik;
using fenvavik.CommonControls;
using iDeskAlbum.Controles.PaletaColor;
using fenvavik.utils;
using iDeskAlbum.Presentacion.Appearances;
using fenvavik.iDesk;
using PhotoProducts.Albums;

namespace iDeskAlbum.Presentacion.Formularios
{
  public partial class FormIDeskAlbum : FormMarco
  {
    #region Campos
    /// <summary>
    /// Container for designer-created components; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Each view passed to AgregarVista is docked into this panel.
    /// </summary>
    private Fenvavik.Aplicacion.Presentacion.CtrlPanelVista panelVistas;
    /// <summary>
    /// Returned by ObtenerToolbarsManager; its ToolClick handler forwards the clicked tool's key as
    /// a command.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
    private System.Windows.Forms.Panel Fill_Panel;
    /// <summary>
    /// Exposed to callers through ObtenerGestorAnimaciones.
    /// </summary>
    private Fenvavik.Controles.Animacion.CtlAnimacion gestorAnimacion;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Fill_Panel_Toolbars_Dock_Area_Bottom;
    public System.Windows.Forms.Panel pnlHorizontalLineTop;
    public System.Windows.Forms.Panel panel1;
    public fenvavik.CommonControls.BorderPanel pnlHeader;
    public System.Windows.Forms.PictureBox pnlHeaderLeftLogo;
    public fenvavik.CommonControls.PanelEx pnlHeaderTitle;
    public System.Windows.Forms.Panel pnlHeaderTitleHorizontalLine;
    public fenvavik.CommonControls.PanelEx pnlFooter;
    public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
    public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
    public fenvavik.CommonControls.ButtonIDeskNew ButtonRight2;
    public fenvavik.CommonControls.ButtonIDeskNew ButtonRight1;
    public System.Windows.Forms.Panel pnlHeaderHorizontalLine;
    public System.Windows.Forms.Label lbFooterTitle;
    /// <summary>
    /// The click handler defers the command stored in this button's Tag; visibility and text come
    /// from ShowLeftButton and LeftButtonText.
    /// </summary>
    public fenvavik.CommonControls.ButtonIDeskNew btnLeftButton;
    /// <summary>
    /// Same pattern as the left button: Tag is the deferred command, and ShowRightButton and
    /// RightButtonText set it.
    /// </summary>
    public fenvavik.CommonControls.ButtonIDeskNew btnRightButton;
    public System.Windows.Forms.Label lbHeaderTitle;
    public System.Windows.Forms.Panel pnlFooterHorizontalLine;
    public System.Windows.Forms.PictureBox topPanelPictureRight;
    /// <summary>
    /// Exposed through ObtenerPaletaColorBordes.
    /// </summary>
    private iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor paletaColorBordes;
    /// <summary>
    /// Null until LoadAppearance deserializes the configuration file; SetToolbarEditarSkin checks
    /// for null before using it.
    /// </summary>
    protected iDeskAlbum.Presentacion.Appearances.AppearanceAlbum appearance;
    #endregion

    #region Constructores
    /// <summary>
    /// InitializeComponent creates every control field above, so the property setters below must
    /// not run before it.
    /// </summary>
    public FormIDeskAlbum()
      : base()
    {
      // ESTA LLAMADA ES NECESARIA PARA EL DISEÑADOR.
      InitializeComponent();
    }
    #endregion

    #region Implementación de Métodos Abstractos
    /// <summary>
    /// The components container is disposed only when disposing is true, that is, on an explicit
    /// Dispose and not from a finalizer; the base class then releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each lookup may return null when that toolbar is absent; the null checks skip it instead of
    /// throwing, so any subset of the three toolbars can exist.
    /// </summary>
    protected override void PrepararBarras()
    {
      //---- Se ocultan las barras de herramientas skinables:
      UltraToolbar tb = this.ObtenerToolbar(IdToolbar.ToolbarContexto);
      if (null != tb)
      {
        tb.Visible = false;
      }
      tb = this.ObtenerToolbar(IdToolbar.ToolbarEditar);
      if (null != tb)
      {
        tb.Visible = false;
      }
      tb = this.ObtenerToolbar(IdToolbar.ToolbarRedEyes);
      if (null != tb)
      {
        tb.Visible = false;
      }
    }

    /// <summary>
    /// Maps tool keys to image paths taken from the loaded appearance. When appearance is null, the
    /// error is logged and every tool keeps its current image.
    /// </summary>
    private void SetToolbarEditarSkin(UltraToolbar tb)
    {
      if (null == appearance)
      {
        Traza.RegistrarErrorF(global::Fenvavik.Util.Traza.AmbitoTraza.Error, "Missing component {0}", "AppearanceAlbum");
        return;
      }
      this.LoadToolbarButtonImage(tb, "AGREGAR_MARCO_TEXTO", appearance.Toolbar_AddText);
      this.LoadToolbarButtonImage(tb, "PREVIEW_ALBUM", appearance.Toolbar_PreviewAlbum);

      // Keys missing from the toolbar are skipped by LoadToolbarButtonImage, so this list may name
      // tools a given toolbar does not contain.
      this.LoadToolbarButtonImage(tb, "MenuVer", appearance.Toolbar_View);
      this.LoadToolbarButtonImage(tb, "MenuOrganizar", appearance.Toolbar_Organise);
      this.LoadToolbarButtonImage(tb, "MenuAjustes", appearance.Toolbar_AdjustPhoto);
      this.LoadToolbarButtonImage(tb, "MenuMarco", appearance.Toolbar_PhotoBox);
      this.LoadToolbarButtonImage(tb, "AGREGAR_MARCO_FOTO", appearance.Toolbar_AddPhotoBox);

      this.LoadToolbarButtonImage(tb, "EDITAR_DESHACER", appearance.Toolbar_Undo);
      this.LoadToolbarButtonImage(tb, "EDITAR_REHACER", appearance.Toolbar_Redo);
      this.LoadToolbarButtonImage(tb, "MenuFotos", appearance.Toolbar_EditPhoto);
      this.LoadToolbarButtonImage(tb, "GUARDAR", appearance.Toolbar_Save);
      this.LoadToolbarButtonImage(tb, "MenuEfectos", appearance.Toolbar_PhotoEffects);
      this.LoadToolbarButtonImage(tb, "MenuEdicion", appearance.Toolbar_Edit);
    }

    /// <summary>
    /// Looks up the tool by key, loads the bitmap through LoadBitmap and sets it on both large and
    /// small appearances. Any exception is swallowed, so one bad image path does not stop the
    /// remaining calls in SetToolbarEditarSkin.
    /// </summary>
    private void LoadToolbarButtonImage(UltraToolbar tb, string toolbarKey, string imagerelativepath)
    {
      try
      {
        if (tb.Tools.Exists(toolbarKey))
        {
          ToolBase tool = tb.Tools[toolbarKey];
          if (null != tool)
          {
            Bitmap image = LoadBitmap(imagerelativepath);
            if (null != image)
            {
              // The same Bitmap instance is used for both sizes.
              tool.SharedProps.AppearancesLarge.Appearance.Image = image;
              tool.SharedProps.AppearancesSmall.Appearance.Image = image;
            }
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// The base skin is loaded first so that the edit toolbar images set afterwards replace
    /// whatever the base assigned.
    /// </summary>
    protected override void LoadSkin()
    {
      base.LoadSkin();
      UltraToolbar tb = this.ObtenerToolbar(IdToolbar.ToolbarEditar);
      if (null != tb)
      {
        this.SetToolbarEditarSkin(tb);
      }
    }

    /// <summary>
    /// Returns quietly when there is no desk appearance or when the album appearance file does not
    /// exist, leaving appearance unchanged.
    /// </summary>
    protected override void LoadAppearance()
    {
      base.LoadAppearance();
      if (null == this.GetDeskAppearance())
      {
        return;
      }
      string baseAppPath = GetAppearenceBasePath();
      string appearanceAlbumpath = GetDeskAppearance().AppearanceAlbumPath;
      // For example, a base path "skins" and a relative path "album.xml" combine to
      // "skins\album.xml"; if the second path is rooted, Path.Combine returns it as is.
      string appearanceAlbumfullpath = System.IO.Path.Combine(baseAppPath, appearanceAlbumpath);
      if (!System.IO.File.Exists(appearanceAlbumfullpath))
      {
        return;
      }

      try
      {
        // Deserializes the file as an AppearanceAlbum. If this throws, the empty catch leaves
        // appearance as it was.
        this.appearance = (AppearanceAlbum)fenvavik.utils.ConfigManager.Load(appearanceAlbumfullpath, typeof(AppearanceAlbum));
        // Passes every public property of the loaded appearance, found by reflection, to
        // MergeAppearance.
        this.MergeAppearance(appearance.GetType().GetProperties(), appearance);
      }
      catch { }
    }

    #endregion

    #region Miembros de FormMarco
    /// <summary>
    /// Copies window state, minimum size, icon and caption from the desk controller. The cast
    /// assumes the controller is a ControladorIDeskAlbum, while PrepararVistas tests the type
    /// first.
    /// </summary>
    protected override void PrepararFormulario()
    {
      ControladorIDeskAlbum c = (ControladorIDeskAlbum)ObtenerControlador();
      PhotoProducts.Albums.iDeskAlbumControler controler = c.ObtenerDeskController();
      this.WindowState = controler.WindowState;
      this.MinimumSize = controler.MinimumSize;
      this.Icon = controler.Icon;
      this.Text = controler.CaptionText;
    }

    /// <summary>
    /// Reapplies window state and icon when the controller has the expected type, then registers
    /// twenty views. VistaEditarProducto is backed by VistaEditarAlbum and VistaRevisarPedido by
    /// VistaRevisarAlbum.
    /// </summary>
    protected override void PrepararVistas()
    {
      if (this.ObtenerControlador() is ControladorIDeskAlbum)
      {
        ControladorIDeskAlbum controler = this.ObtenerControlador() as ControladorIDeskAlbum;
        this.WindowState = controler.ObtenerDeskController().WindowState;
        this.Icon = controler.ObtenerDeskController().Icon;
      }

      this.AgregarVista(IdVista.VistaInicio, new VistaInicio());
      this.AgregarVista(IdVista.VistaCargarPedido, new VistaCargarPedido());
      this.AgregarVista(IdVista.VistaElegirFamilia, new VistaElegirFamilia());
      this.AgregarVista(IdVista.VistaElegirProducto, new VistaElegirProducto());
      this.AgregarVista(IdVista.VistaElegirVariante, new VistaElegirVariante());
      this.AgregarVista(IdVista.VistaElegirFotos, new VistaElegirFotos());
      this.AgregarVista(IdVista.VistaCargandoAlbum, new VistaCargandoAlbum());
      this.AgregarVista(IdVista.VistaElegirComposicion, new VistaElegirComposicion());
      this.AgregarVista(IdVista.VistaElegirRangoHojas, new VistaElegirRangoHojas());
      this.AgregarVista(IdVista.VistaComponerAlbum, new VistaComponerAlbum());
      this.AgregarVista(IdVista.VistaConfigurandoAlbum, new VistaConfigurandoAlbum());
      this.AgregarVista(IdVista.VistaEditarProducto, new VistaEditarAlbum());
      this.AgregarVista(IdVista.VistaRevisarPedido, new VistaRevisarAlbum());
      this.AgregarVista(IdVista.VistaPrepararPedido, new VistaPrepararPedido());
      this.AgregarVista(IdVista.VistaFinalizarPedido, new VistaFinalizarPedido());
      this.AgregarVista(IdVista.VistaRedEyes, new VistaRedEyes());
      this.AgregarVista(IdVista.VistaAjustes, new VistaAjustes());
      this.AgregarVista(IdVista.VistaPreviewAlbum, new VistaPreviewAlbum());
      this.AgregarVista(IdVista.VistaAlbumWizard, new VistaAlbumWizard());
      this.AgregarVista(IdVista.VistaElegirFechas, new VistaElegirFechas());
    }

    /// <summary>
    /// Registers the view under its id, with the enum name as its string key, then docks it into
    /// panelVistas.
    /// </summary>
    protected override void AgregarVista(IdVista idVista, VistaControl vista)
    {
      Vistas.AgregarVista(idVista, idVista.ToString(), vista);
      panelVistas.AcoplarVista(vista);
    }

    public override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ObtenerToolbarsManager()
    {
      return toolbarsManager;
    }

    public override CtlAnimacion ObtenerGestorAnimaciones()
    {
      return gestorAnimacion;
    }
    #endregion

    # region Métodos Propios
    public CtrlPaletaColor ObtenerPaletaColorBordes()
    {
      return paletaColorBordes;
    }
    #endregion

    #region Display de las comandos a mostrar y ocultar
    /// <summary>
    /// These overrides are write-only and map straight onto control visibility.
    /// </summary>
    public override bool ShowHeader
    {
      set { pnlHeader.Visible = value; }
    }

    public override bool ShowHeaderTitle
    {
      set { pnlHeaderTitle.Visible = value; }
    }

    public override bool ShowFooter
    {
      set { pnlFooter.Visible = value; }
    }

    public override bool ShowLeftButton
    {
      set { btnLeftButton.Visible = value; }
    }

    public override bool ShowRightButton
    {
      set { btnRightButton.Visible = value; }
    }
    #endregion

    #region Display de los textos
    /// <summary>
    /// Write-only text setters for the header, footer and the two buttons.
    /// </summary>
    public override string HeaderText
    {
      set { lbHeaderTitle.Text = value; }
    }

    public override string FooterText
    {
      set { lbFooterTitle.Text = value; }
    }

    public override string LeftButtonText
    {
      set { btnLeftButton.Text = value; }
    }

    public override string RightButtonText
    {
      set { btnRightButton.Text = value; }
    }


    #endregion

    #region Skin
    /// <summary>
    /// Skin setters assign the bitmap directly to the header background and the two header
    /// pictures.
    /// </summary>
    public override System.Drawing.Bitmap TopPanelTexture
    {
      set { this.pnlHeader.BackgroundImage = value; }
    }

    public override System.Drawing.Bitmap HeaderLeftLogo
    {
      set { this.pnlHeaderLeftLogo.Image = value; }
    }

    public override System.Drawing.Bitmap TopPanelPictureRight
    {
      set { this.topPanelPictureRight.Image = value; }
    }


    #endregion

    /// <summary>
    /// Exposes the same button instances whose Tag drives btnRightButton_Click and
    /// btnLeftButton_Click.
    /// </summary>
    public override ButtonIDeskNew ButtonRight
    {
      get { return btnRightButton; }
    }

    public override ButtonIDeskNew ButtonLeft
    {
      get { return btnLeftButton; }
    }

    #region Acciones
    /// <summary>
    /// The tool key is queued through DiferirComando rather than executed inside the click handler.
    /// </summary>
    private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      Comandos.DiferirComando(e.Tool.Key);
    }

    /// <summary>
    /// The command is whatever object was stored in the button's Tag.
    /// </summary>
    private void btnLeftButton_Click(object sender, EventArgs e)
    {
      Comandos.DiferirComando(btnLeftButton.Tag);
    }

    private void btnRightButton_Click(object sender, EventArgs e)
    {
      Comandos.DiferirComando(btnRightButton.Tag);
    }
    #endregion

    #region Confirmar salida
    /// <summary>
    /// Decides the exit action from the model state, and shows a dialog only when the answer is not
    /// already determined.
    /// </summary>
    public override TipoAccionSalida ConfirmarSalida(bool cancelando)
    {
      // Si no existen cambios pendientes se descarta.
      iDeskAlbum.Operacion.Modelo modelo = ObtenerModelo();
      // With no pending changes, the form exits with DescartarCambios and no dialog.
      if (!modelo.ExistenCambiosPendientes)
      {
        return TipoAccionSalida.DescartarCambios;
      }

      // A printed order in auto-save mode is saved silently unless the exit is a cancellation. For
      // example, PedidoImpreso true, EsModoAutoSave true and cancelando false return
      // GuardarCambios; with cancelando true the code falls through to the dialog.
      if (modelo.PedidoImpreso && ObtenerModelo().EsModoAutoSave && !cancelando)
      {
        return TipoAccionSalida.GuardarCambios;
      }

      // Si hay cambios pendientes pedir confirmación para salir.
      string pregunta;
      DialogResult resultado;
      TipoAccionSalida accion;
      using (Presentacion.Dialogos.DlgMensaje dlg = new Presentacion.Dialogos.DlgMensaje())
      {
        // New job: a three-button dialog whose message depends on whether the order was printed.
        // Cancel cancels, OK saves, and any other result discards.
        if (modelo.EsNuevoJob())
        {
          pregunta = modelo.PedidoImpreso ? LiteralesAplicacion.MensajeGuardarFinalizado : LiteralesAplicacion.MensajeGuardarNoFinalizado;
          resultado = dlg.Mostrar(this, pregunta, LiteralesAplicacion.BotonSi, LiteralesAplicacion.BotonNo, LiteralesAplicacion.BotonCancelar);
          if (DialogResult.Cancel == resultado)
          {
            accion = TipoAccionSalida.Cancelar;
          }
          else
          {
            if (DialogResult.OK == resultado)
              accion = TipoAccionSalida.GuardarCambios;
            else
            {
              // Clearing the flag makes any later check of ExistenCambiosPendientes find nothing
              // to save.
              modelo.ExistenCambiosPendientes = false;
              accion = TipoAccionSalida.DescartarCambios;
            }
          }
        }
        else
        {
          // Existing job: here OK means discard the edits, and any other result cancels the exit.
          resultado = dlg.Mostrar(this, LiteralesAplicacion.MensajeCancelarEditado, LiteralesAplicacion.BotonSi, LiteralesAplicacion.BotonNo);
          if (DialogResult.OK == resultado)
            accion = TipoAccionSalida.DescartarCambios;
          else
            accion = TipoAccionSalida.Cancelar;
        }
      }
      return accion;
    }
    #endregion
  }
}
