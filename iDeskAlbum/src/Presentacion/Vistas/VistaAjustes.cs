/*
 * Runs the image adjustment view: a left panel of sliders and Apply/Remove toggle buttons next to
 * an embedded editor that previews the image under advanced edition. Showing the view sets up the
 * host form, translates the texts, shows the red-eyes toolbar and defers CARGAR_REDEYES. That
 * command's handler loads the model's image into the editor and copies its stored adjustments back
 * into the sliders and toggles. Each slider change builds a ParametrosAjusteImagen and defers
 * EDICION_AVANZADA, which applies it to the image's working Ajuste and repaints the editor; toggle
 * buttons flip an operation on that same Ajuste directly. REQUIERE_PLUGIN_ISYS is copied from
 * UsePerfectlyClear during preparation and decides which groups are visible and how slider
 * positions are scaled into adjustment values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using fenvavik.utils;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

using iDeskAlbum.Presentacion.Appearances;
using iDeskAlbum.Operacion;
using iDeskAlbum.Recursos;
using iDeskAlbum.Idiomas;

using Fenvavik.ImageAlbum;

namespace iDeskAlbum.Presentacion.Vistas
{
   /// <summary>
   /// Show the adjustment panel in the user interface.
   /// Muestra el panel de ajustes en la interfaz de usuario.
   /// </summary>
   public partial class VistaAjustes : Vista
   {
      #region Variables

      /// <summary>
      /// True if PerfectlyClear is used, false if not.
      /// </summary>
      private bool REQUIERE_PLUGIN_ISYS = true;

      #endregion

      #region Inicialización

      /// <summary>
      /// Build an instance of VistaAjustes class.
      /// </summary>
      public VistaAjustes()
      {
           // Builds the controls and wires the slider and button events; PrepararControles later
           // replaces the slider ranges set in InitializeComponent.
           InitializeComponent();
      }

      /// <summary>
      /// Initializes form settings.
      /// </summary>
      protected override void AlEstablecerFormulario()
      {
          // Preparation fixes REQUIERE_PLUGIN_ISYS and the slider ranges. Both must be in place
          // before CARGAR_REDEYES writes stored values into the sliders, because a TrackBar
          // rejects a value outside its Minimum..Maximum.
          Preparar();
      }

      /// <summary>
      /// Initializes the view.
      /// </summary>
      protected override void AlMostrarVista()
      {
          LoadFormAppearance();
          Traducir();
          MostrarBarras();
          // Deferred rather than called directly. Its handler returns early unless the view is
          // visible and the model has an image under advanced edition.
          Comandos.DiferirComando(IdComando.CARGAR_REDEYES);         
      }

      /// <summary>
      /// Finalizes the view.
      /// </summary>
      protected override void AlOcultarVista()
      {
          // Empties the editor when the view is hidden; the next AlMostrarVista reloads it through
          // CARGAR_REDEYES.
          editor.Vaciar();
          OcultarBarras();
      }

      #endregion

      #region Operaciones públicas

      /// <summary>
      /// Disconnects the form events.
      /// </summary>
      new private void DesacoplarEventos()
      {
      }

      /// <summary>
      /// Load appearance to view from file with the appearance data.
      /// </summary>
      public override void LoadAppearance()
      {
          // The base appearance loads first; the file read below overrides it only when the file
          // exists and loads without error.
          base.LoadAppearance();
          
          string rscFolder = GetAppearenceBasePath();

          string appearanceFile = GetDeskAppearance().AppearanceAjustesPath;

          // The adjustments file name taken from the desk appearance is resolved against the
          // appearance base folder.
          string file = System.IO.Path.Combine(rscFolder, appearanceFile);

          if (System.IO.File.Exists(file))
          {
              try
              {
                  // Deserialises the file into the appearance field and merges its properties by
                  // reflection. Any exception is swallowed, so a malformed file leaves the base
                  // appearance in place.
                  appearance = (AppearanceAjustes)ConfigManager.Load(file, typeof(AppearanceAjustes));
                  MergeAppearance(appearance.GetType().GetProperties(), appearance);
              }
              catch
              {
              };
          }
      }

      protected override void LoadFormAppearance()
      {
          // Sets up the host form for this view: no header, a footer, and both navigation buttons.
          // PrepararComandos binds those buttons to the LEFT_BUTTON and RIGHT_BUTTON commands.
          ObtenerFormulario().ShowHeader = false;
          ObtenerFormulario().ShowHeaderTitle = false;          
          ObtenerFormulario().ShowFooter = true;
          ObtenerFormulario().ShowLeftButton = true;
          ObtenerFormulario().ShowRightButton = true;
          
          ObtenerFormulario().HeaderText = "";
          ObtenerFormulario().FooterText = "";          
          ObtenerFormulario().LeftButtonText = LiteralesAplicacion.VistaAjustes_Cancelar;
          ObtenerFormulario().RightButtonText = LiteralesAplicacion.VistaAjustes_Continuar;

          // Each navigation button gets a normal image and a hot-track image from the shared
          // appearance.
          ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Cancel);
          ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Cancel_ro);
          
          ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight);
          ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight_ro);
      }

      /// <summary>
      /// Show the toolbar if it exists.
      /// </summary>
      private void MostrarBarras()
      {
          // Tool visibility is changed only when the red-eyes toolbar exists; without it this
          // method does nothing.
          UltraToolbar toolbarRedEyes = ObtenerToolbar(IdToolbar.ToolbarRedEyes);

          if (toolbarRedEyes != null)
          {
              UltraToolbarsManager mgr = ObtenerToolbarsManager();
              // While this view is shown, the automatic-adjust tool is hidden and the undo-edition
              // tool, handled by EDITAR_DESHACER_EDICION, is shown.
              mgr.Tools[IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = false;
              mgr.Tools[IdComando.EDITAR_DESHACER_EDICION.ToString()].SharedProps.Visible = true;

              toolbarRedEyes.Visible = true;
          }
      }

      /// <summary>
      /// Hide the toolbar.
      /// </summary>
      private void OcultarBarras()
      {
          UltraToolbar toolbarRedEyes = ObtenerToolbar(IdToolbar.ToolbarRedEyes);

          if (toolbarRedEyes != null )
          {
              UltraToolbarsManager mgr = ObtenerToolbarsManager();

              // On hide, the automatic-adjust tool comes back only when UsePerfectlyClear is
              // false.
              if (this.UsePerfectlyClear ) {
                  mgr.Tools[IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = false;
              }
              else {
                  mgr.Tools[IdComando.AJUSTAR_AUTO.ToString()].SharedProps.Visible = true;
              }
              toolbarRedEyes.Visible = false;
          }
      }

      /// <summary>
      /// Prepare form.
      /// </summary>
      private void Preparar()
      {
          // CargandoDatos brackets the whole preparation. The steps run in order: the skin, then
          // PrepararControles, which fixes the mode flag and slider ranges, then command
          // registration.
          CargandoDatos = true;

          PrepararSkin();
          PrepararControles();
          PrepararComandos();
          PrepararEventos();
          PrepararTareas();

          CargandoDatos = false;
      }

      #endregion

      #region Operaciones privadas

      /// <summary>
      /// Add the commands to the view.
      /// </summary>
      private void PrepararComandos()
      {
          // The toolbar manager is passed when registering the zoom, rotate and undo commands so
          // those toolbar tools raise them.
          UltraToolbarsManager mgr = this.ObtenerToolbarsManager();
          Comando comando = null;

          // CARGAR_REDEYES and CARGAR_PREVIEW have no bound control. They are raised through
          // DiferirComando, from AlMostrarVista and from CARGAR_REDEYES respectively.
          Comandos.AgregarComando(this, IdComando.CARGAR_REDEYES)[this].AlEfectuarComando += new EventHandler(CARGAR_REDEYES);
          Comandos.AgregarComando(this, IdComando.CARGAR_PREVIEW)[this].AlEfectuarComando += new System.EventHandler(this.CARGAR_PREVIEW);

          // The form's left button is bound to LEFT_BUTTON, which cancels the advanced edition.
          comando = Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft());
          comando[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);

          comando = Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight());
          // Several handlers share the right-button command. Each of them does nothing while the
          // view is not visible.
          comando[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);
          comando[this].AlEfectuarComando += new EventHandler(CONTINUAR);
          comando[this].AlEfectuarComando += new System.EventHandler(AGREGAR);
          comando[this].AlEfectuarComando += new System.EventHandler(QUITAR);
          comando[this].AlEfectuarComando += new System.EventHandler(AJUSTES_REDEYES);
          comando[this].AlEfectuarComando += new System.EventHandler(AJUSTES_BRILLO);
          comando[this].AlEfectuarComando += new System.EventHandler(AJUSTES_COLOR);

          Comandos.AgregarComando(this, IdComando.SEPIA)[this].AlEfectuarComando += new System.EventHandler(SEPIA);
          Comandos.AgregarComando(this, IdComando.GRAYSCALE)[this].AlEfectuarComando += new System.EventHandler(GRAYSCALE);
          // EDICION_AVANZADA receives the ParametrosAjusteImagen that every slider handler defers.
          Comandos.AgregarComando(this, IdComando.EDICION_AVANZADA)[this].AlEfectuarComando += new System.EventHandler(this.EDICION_AVANZADA);
          Comandos.AgregarComando(this, IdComando.ZOOM_MAS, mgr)[this].AlEfectuarComando += new System.EventHandler(ZOOM_MAS);
          Comandos.AgregarComando(this, IdComando.ZOOM_MENOS, mgr)[this].AlEfectuarComando += new System.EventHandler(ZOOM_MENOS);
          Comandos.AgregarComando(this, IdComando.ZOOM_TODO, mgr)[this].AlEfectuarComando += new System.EventHandler(ZOOM_TODO);
          Comandos.AgregarComando(this, IdComando.ROTAR_I, mgr)[this].AlEfectuarComando += new System.EventHandler(ROTAR_I);
          Comandos.AgregarComando(this, IdComando.ROTAR_D, mgr)[this].AlEfectuarComando += new System.EventHandler(ROTAR_D);

          comando = Comandos.AgregarComando(this, IdComando.EDITAR_DESHACER_EDICION, mgr);
          comando[this].AlEfectuarComando += new System.EventHandler(EDITAR_DESHACER_EDICION);
      }

      /// <summary>
      /// Set the translations to the literals of the controls.
      /// </summary>
      private void Traducir()
      {
          // Literals are reassigned on every showing and replace the texts set in
          // InitializeComponent.
          ultraLabel8.Text = LiteralesAplicacion.VistaAjustes_Herramientas;
          ultraLabel2.Text = LiteralesAplicacion.VistaAjustes_Edicion;
          
          labelOjosRojos.Text = LiteralesAplicacion.VistaAjustes_OjosRojosAutomaticos;
          labelPerfect.Text = LiteralesAplicacion.VistaAjustes_PerfectColor;
          labelRGB.Text = LiteralesAplicacion.VistaAjustes_RGB;
          labelSaturation.Text = LiteralesAplicacion.VistaAjustes_Saturation;
          labelSepia.Text = LiteralesAplicacion.VistaAjustes_Sepia;
          labelFlash.Text = LiteralesAplicacion.VistaAjustes_Flash;
          labelDensity.Text = LiteralesAplicacion.VistaAjustes_Density;
          labelContrast.Text = LiteralesAplicacion.VistaAjustes_Contrast;
          labelBlackWhite.Text = LiteralesAplicacion.VistaAjustes_BlackWhite;
          label1.Text = LiteralesAplicacion.VistaAjustes_Brilo;
          label2.Text = LiteralesAplicacion.VistaAjustes_Intensidad;

          // Apply is the starting toggle text. The toggle handlers and CARGAR_REDEYES switch it to
          // Remove while the matching operation is active.
          btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Apply;
          btnAutoRedEyes.Text = LiteralesAplicacion.VistaAjustes_Apply;
          btnBlack.Text = LiteralesAplicacion.VistaAjustes_Apply;
          btnSepia.Text = LiteralesAplicacion.VistaAjustes_Apply;

          btnContrastReset.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnDensityReset.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnFlash.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnReset.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnSaturation.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnBrilloReset.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnIntensidadReset.Text = LiteralesAplicacion.VistaAjustes_Reset;
          btnSaturation.Text = LiteralesAplicacion.VistaAjustes_Reset;
      }

      private int DensityValue
      {
         get {
             // After PrepararControles, positions run from -1000 to 1000. They map to -10..10 by
             // integer division, which truncates toward zero: 350 gives 3 and -350 gives -3.
             int _var = trackDensity.Value / 100;
             return _var;
         }
         // Multiplies back by 100, so 3 puts the slider at 300. A value outside -10..10 falls
         // outside the TrackBar range, and the TrackBar rejects it.
         set { trackDensity.Value = value * 100; }
      }

      private int ContrastValue
      {
          get
          {
              // With REQUIERE_PLUGIN_ISYS, contrast is reported in -10..10 (position / 100,
              // truncated). Without it, the raw position -1000..1000 is used, so the same slider
              // gives values a hundred times larger in that mode.
              if (REQUIERE_PLUGIN_ISYS)
              {
                  int _var = trackContrast.Value / 100;
                  return _var;
              }
              else
              {
                  int _var = trackContrast.Value;
                  return _var;
              }
          }
          set
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // Mirrors the getter: 5 sets position 500 in this mode and position 5 in the
                  // other. Dividing by 1 leaves the value unchanged.
                  trackContrast.Value = value * 100;
              }
              else {
                  trackContrast.Value = value / 1;
              }
          }
      }

      private int BrilloValue
      {
          get {
              // Brightness is the raw position, -1000..1000 after PrepararControles. Its group is
              // visible only without REQUIERE_PLUGIN_ISYS.
              int _var = trackBrillo.Value;
              return _var;
          }
          set { trackBrillo.Value = value / 1; }
      }

      private int IntensidadValue
      {
          get
          {
              // Intensity also uses the raw position, with no scaling in either mode.
              int _var = trackIntensidad.Value;
              return _var;
          }
          set { trackIntensidad.Value = value / 1; }
      }

      private int SaturateValue
      {
          get
          {
              // Same scaling rule as ContrastValue: position / 100 with REQUIERE_PLUGIN_ISYS, the
              // raw position otherwise.
              if (REQUIERE_PLUGIN_ISYS)
              {
                  int _var = trackSaturation.Value / 100;
                  return _var;
              }
              else
              {
                  int _var = trackSaturation.Value;
                  return _var;
              }
          }
          set
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // The reverse mapping: 7 becomes position 700 in this mode, or 7 in the other.
                  trackSaturation.Value = value * 100;
              }
              else {
                  trackSaturation.Value = value / 1;
              }
          }
      }

      private int FlashValue
      {
         get {
             // Flash runs from position 0 to 1000 and maps to 0..10 by integer division, so 999
             // gives 9. It has no unscaled mode; its group is shown only with
             // REQUIERE_PLUGIN_ISYS.
             var _var = trackFlash.Value / 100;
             return _var;
         }
         set { trackFlash.Value = value * 100; }
      }

      private float ColorRValue
      {
          get {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // With REQUIERE_PLUGIN_ISYS the channel is position / 50 as a float. The
                  // -999..1000 range gives about -19.98..20, and 250 gives 5.0.
                  var _var = trackR.Value / 50.0f;                  
                  return _var;
              }
              else
              {
                  // Without the flag, position 0 means no balance and returns 0. Any other
                  // position p becomes the multiplier (p + 1000) / 1000: 500 gives 1.5, -999 gives
                  // 0.001 and 1000 gives 2.0.
                  if (trackR.Value == 0)
                  {
                      return 0;
                  }
                  else {
                      return (((float)(trackR.Value + 1000)) / 1000);
                  }
              }
          }
          set
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // Reverse of the getter, truncating toward zero: 5.0 goes to 250, and 0.01 gives
                  // (int)0.5 = 0.
                  this.trackR.Value = (int)(value * 50);
              }
              else {
                  // Zero keeps the neutral position 0. Any other multiplier m goes to (int)(m *
                  // 1000) - 1000, so 1.5 maps back to 500. A multiplier of 1.0 also lands on 0,
                  // which the getter then reads as 0, not 1.
                  if (value == 0.0f)
                  {
                      trackR.Value = 0;
                  }
                  else
                  {
                      trackR.Value = (int)(value * 1000) - 1000;
                  }
              }
          }
      }

      private float ColorGValue
      {
          get
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // Same two encodings as ColorRValue, applied to the green slider.
                  var _var = trackG.Value / 50.0f;
                  return _var;
              }
              else {
                  if (trackG.Value == 0)
                  {
                      return 0;
                  }
                  else
                  {
                      return (((float)trackG.Value + 1000) / 1000);
                  }
              }
          }
          set
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  this.trackG.Value = (int)(value * 50);
              }
              else {
                  if (value == 0.0f)
                  {
                      trackG.Value = 0;
                  }
                  else
                  {
                      trackG.Value = (int)(value * 1000) - 1000;
                  }
              }
          }
      }

      private float ColorBValue
      {
          get
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  // Same two encodings again, applied to the blue slider.
                  var _var = trackB.Value / 50.0f;
                  return _var;
              }
              else
              {
                  if (trackB.Value == 0)
                  {
                      return 0;
                  }
                  else
                  {
                      return (((float)trackB.Value + 1000) / 1000);
                  }
              }
          }
          set
          {
              if (REQUIERE_PLUGIN_ISYS)
              {
                  this.trackB.Value = (int)(value * 50);
              }
              else
              {
                  if (value == 0.0f)
                  {
                      trackB.Value = 0;
                  }
                  else
                  {
                      trackB.Value = (int)(value * 1000) - 1000;
                  }
              }
          }
      }

      private Boolean UsePerfectlyClear
      {
			get
			{
				// The flag lives on the DeskController of whichever model type is present. Three
				// model types are checked in turn, and any other model yields false.
				if (this.ObtenerModelo () is ModeloIDeskAlbum)
				{
					return ((ModeloIDeskAlbum)this.ObtenerModelo ()).DeskController.UsePerfectlyClear;
				}
				else
				{
					if (this.ObtenerModelo () is ModeloIDeskComposer)
					{
						return ((ModeloIDeskComposer)this.ObtenerModelo ()).DeskController.UsePerfectlyClear;
					}
					else {
						return (this.ObtenerModelo () is ModeloIDeskGift) && ((ModeloIDeskGift)this.ObtenerModelo ()).DeskController.UsePerfectlyClear;
					}
				}
			}
      }

      /// <summary>
      /// Initializes the controls.
      /// </summary>
      private void PrepararControles()
      {
          // REQUIERE_PLUGIN_ISYS is copied from the model here. Slider scaling, group visibility
          // and every parameter sent afterwards depend on it, so ObtenerModelo must already return
          // the model when preparation runs.
          if (this.UsePerfectlyClear == true)
          {
              REQUIERE_PLUGIN_ISYS = true;
          }
          else
          {
              REQUIERE_PLUGIN_ISYS = false;
          }

          // pictureBox3 and pictureBox17 sit at the same spot in the auto-adjust group, so exactly
          // one of the two icons shows, chosen by the mode.
          pictureBox3.Visible = !REQUIERE_PLUGIN_ISYS;
          pictureBox17.Visible = REQUIERE_PLUGIN_ISYS;

          // The numeric RGB labels stay hidden in both modes, although OnTrackRGB_ValueChanged
          // still updates their text.
          txtR.Visible = false;
          txtG.Visible = false;
          txtB.Visible = false;
          // Red-eyes, density and flash appear only with REQUIERE_PLUGIN_ISYS; brightness and
          // intensity appear only without it; the other groups always show. The vertical flow
          // layout manager on pnlAjustes arranges the visible groups.
          gbAjuste_AutoRedEyes.Visible = REQUIERE_PLUGIN_ISYS;
          gbAjuste_Autoadjust.Visible = true;
          gbAjuste_BlackWhite.Visible = true;
          gbAjuste_Sepia.Visible = true;
          gbAjuste_Density.Visible = REQUIERE_PLUGIN_ISYS;
          gbAjuste_Contrast.Visible = true;
          gbAjuste_Brillo.Visible = (!REQUIERE_PLUGIN_ISYS);
          gbAjuste_Intensidad.Visible = (!REQUIERE_PLUGIN_ISYS);
          gbAjuste_Saturate.Visible = true;
          gbAjuste_Flash.Visible = REQUIERE_PLUGIN_ISYS;
          gbAjuste_RGB.Visible = true;

          // These ranges replace the -10..10 ranges from InitializeComponent and must match the
          // division by 100 in the value properties: ±1000 / 100 gives ±10, and flash's 0..1000
          // gives 0..10.
          trackDensity.Minimum = -1000;
          trackDensity.Maximum = 1000;
          trackContrast.Minimum = -1000;
          trackContrast.Maximum = 1000;
          trackBrillo.Minimum = -1000;
          trackBrillo.Maximum = 1000;
          trackIntensidad.Minimum = -1000;
          trackIntensidad.Maximum = 1000;
          trackSaturation.Minimum = -1000;
          trackSaturation.Maximum = 1000;
          trackFlash.Minimum = 0;
          trackFlash.Maximum = 1000;

          // With -999 as the lowest position, the smallest multiplier is (-999 + 1000) / 1000 =
          // 0.001. No position other than 0 therefore reads as 0 in the multiplier encoding.
          trackR.Minimum = -999;
          trackR.Maximum = 1000;
          trackG.Minimum = -999;
          trackG.Maximum = 1000;
          trackB.Minimum = -999;
          trackB.Maximum = 1000;
      }

      /// <summary>
      /// Initializes the events of the controls.
      /// </summary>
      private void PrepararEventos()
      {
      }

      /// <summary>
      /// Initializes the appearance of the View.
      /// </summary>
      protected override void PrepararSkin()
      {
          base.PrepararSkin();       
      }

      /// <summary>
      /// Initializes associated tasks to the view.
      /// </summary>
      private void PrepararTareas()
      {
      }

      #endregion

      #region Manejadores de Eventos

      /// <summary>
      /// Set add mode.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void AGREGAR(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Puts the editor into add mode. This handler is attached to the right-button
              // command.
              editor.EstablecerModoAgregar();
          }
      }

      /// <summary>
      /// Brightness adjusting mode command; does nothing.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void AJUSTES_BRILLO(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Set color adjusting mode. The ISys library or old LEADTOOLS classes
      /// is used, depending on the UsePerfectlyClear property value.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void AJUSTES_COLOR(object sender, EventArgs e)
      {
          if (EsVisible == true)
          {
              // One button serves both modes: with REQUIERE_PLUGIN_ISYS it toggles
              // AjustePerfeclyClear, otherwise AjusteAutoColorLevel. CARGAR_REDEYES shows the
              // button as active when either one is set.
              if (this.REQUIERE_PLUGIN_ISYS)
              {
                  this.AJUSTES_COLOR_ISYS();
              }
              else
              {
                  this.AJUSTES_COLOR_LEAD();
              }
          }
      }

      private void AJUSTES_COLOR_LEAD()
      {
          if (EsVisible == true)
          {
              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;

              // The mode flag is written onto the image's operations before the toggle, as every
              // slider handler does on its parameters.
              imagen.Ajuste.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;
              // Invertir flips the stored state. The icon and button text are then read back from
              // Valor, so they reflect the state after the flip.
              imagen.Ajuste.Operaciones.AjusteAutoColorLevel.Invertir();

              if (imagen.Ajuste.Operaciones.AjusteAutoColorLevel.Valor)
              {
                  pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
                  btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Remove;
              }
              else
              {
                  pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
                  btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Apply;
              }

              // Invalidate repaints the editor from the changed Ajuste; Refresh redraws the view
              // and its child controls at once, including the new icon.
              editor.Invalidate();
              this.Refresh();
          }
      }

      private void AJUSTES_COLOR_ISYS()
      {
          if (EsVisible == true)
          {
              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;
              imagen.Ajuste.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;
              // Same toggle as AJUSTES_COLOR_LEAD, but on AjustePerfeclyClear.
              imagen.Ajuste.Operaciones.AjustePerfeclyClear.Invertir();

              if (imagen.Ajuste.Operaciones.AjustePerfeclyClear.Valor)
              {
                  pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
                  btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Remove;
              }
              else
              {
                  pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
                  btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Apply;
              }

              editor.Invalidate();
              this.Refresh();
          }
      }

      /// <summary>
      /// Set red eyes adjusting mode.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void AJUSTES_REDEYES(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;
              imagen.Ajuste.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;
              // Toggles AjusteRedEyesIsys. Besides its own button, this handler runs from the
              // right-button command and from EDITAR_DESHACER_EDICION. The undo path calls it only
              // while the flag is on, so the flip turns it off.
              imagen.Ajuste.Operaciones.AjusteRedEyesIsys.Invertir();

              if (imagen.Ajuste.Operaciones.AjusteRedEyesIsys.Valor)
              {
                  pctAutoRedEyes.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
                  btnAutoRedEyes.Text = LiteralesAplicacion.VistaAjustes_Remove;
              }
              else
              {
                  pctAutoRedEyes.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
                  btnAutoRedEyes.Text = LiteralesAplicacion.VistaAjustes_Apply;
              }

              editor.Invalidate();
              this.Refresh();
          }
      }

      private void btnBrilloReset_Click(Object sender, EventArgs e)
      {
          // Setting a slider to 0 raises ValueChanged only if the slider moved. The shared handler
          // is called directly so that a zero adjustment is deferred even when the slider already
          // sat at 0.
          this.BrilloValue = 0;
          trackContrast_ValueChanged(sender, e);
      }

      private void btnIntensidadReset_Click(Object sender, EventArgs e)
      {
          // Same pattern for intensity, which feeds the same contrast handler.
          this.IntensidadValue = 0;
          trackContrast_ValueChanged(sender, e);
      }

      private void btnContrastReset_Click(Object sender, EventArgs e)
      {
          ContrastValue = 0;
          trackContrast_ValueChanged(sender, e);
      }

      private void btnDensityReset_Click(Object sender, EventArgs e)
      {
          // Density reset follows the same pattern; DensityValue 0 puts the slider at position 0.
          DensityValue = 0;
          trackDensity_ValueChanged(sender, e);
      }

      private void btnFlash_Click(Object sender, EventArgs e)
      {
          // Flash 0 is position 0, the minimum of its range, so the handler is called explicitly.
          FlashValue = 0;
          trackFlash_ValueChanged(sender, e);
      }

      private void btnRGB_Click(Object sender, EventArgs e)
      {
          // Both branches write 0, which means position 0 and no balance in either encoding.
          if (this.REQUIERE_PLUGIN_ISYS)
          {
              ColorRValue = 0.0f;
              ColorGValue = 0.0f;
              ColorBValue = 0.0f;
          }
          else
          {
              this.ColorRValue = 0.0f;
              this.ColorGValue = 0.0f;
              this.ColorBValue = 0.0f;
          }

          // The labels are refreshed here as well as in OnTrackRGB_ValueChanged; they remain
          // hidden either way.
          this.txtR.Text = this.ColorRValue.ToString();
          this.txtG.Text = this.ColorGValue.ToString();
          this.txtB.Text = this.ColorBValue.ToString();

          // Called directly so that a neutral balance is deferred even if all three sliders were
          // already at 0.
          OnTrackRGB_ValueChanged(sender, e);
      }

      private void btnSaturation_Click(Object sender, EventArgs e)
      {
          // Resets saturation and sends the zero value through the same deferred path as a slider
          // move.
          SaturateValue = 0;
          trackSaturation_ValueChanged(sender, e);
      }

      /// <summary>
      /// Cancel the edition.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void LEFT_BUTTON(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Unlike RIGHT_BUTTON, nothing is copied into AjusteImagenEdAvanzada before the
              // controller is told to cancel.
              ObtenerControlador().CancelarEdicionAvanzada();
          }
      }

      /// <summary>
      /// Accept editing.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void RIGHT_BUTTON(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // The working Ajuste that the sliders and toggles changed is copied into the model's
              // AjusteImagenEdAvanzada before the controller confirms, so confirmation sees the
              // edited values.
              ObtenerModelo().AjusteImagenEdAvanzada.CopiarDe(ObtenerModelo().ImagenEdAvanzada.Ajuste);
              ObtenerControlador().ConfirmarEdicionAvanzada();
          }
      }

      /// <summary>
      /// Cancel the advanced edition.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void CANCELAR(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              ObtenerControlador().CancelarEdicionAvanzada();
          }
      }
        
      /// <summary>
      /// Preview loading command; does nothing.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void CARGAR_PREVIEW(object sender, System.EventArgs e)
      {

      }

      /// <summary>
      /// Show red eyes tool.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void CARGAR_REDEYES(Object sender, EventArgs e)
      {
          // Nothing loads while the view is hidden or when the model has no image under advanced
          // edition.
          if (!EsVisible)
          {
              return;
          }

          Modelo modelo = ObtenerModelo();

          if (!modelo.ExisteImagenEdAvanzada)
          {
              return;
          }

          // The editor receives the composition, the image and the model's stored adjustment.
          editor.CargarImagenEdicionAvanzada(modelo.Composicion, modelo.ImagenEdAvanzada, modelo.AjusteImagenEdAvanzada);

          // CARGAR_PREVIEW is deferred after loading; its handler in this view is empty.
          Comandos.DiferirComando(IdComando.CARGAR_PREVIEW);

          // From here on, the panel is synced to the image's current operations, one group at a
          // time.
          OpsAjusteImagen ops = modelo.ImagenEdAvanzada.Ajuste.Operaciones;

          if (ops.TieneRedEyesIsys)
          {
              pctAutoRedEyes.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
              btnAutoRedEyes.Text = LiteralesAplicacion.VistaAjustes_Remove;
          }
          else
          {
              pctAutoRedEyes.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
              btnAutoRedEyes.Text = LiteralesAplicacion.VistaAjustes_Apply;
          }

          // The auto-adjust button shows as active when either PerfectlyClear or AutoColorLevel is
          // set, whichever mode stored it.
          if (ops.TienePerfectlyClear)
          {
              pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
              btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Remove;
          }
          else if (ops.TieneAutoColorLevel)
          {
              pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
              btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Remove;
          }
          else
          {
              pctAutoPerfect.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
              btnAutoPerfect.Text = LiteralesAplicacion.VistaAjustes_Apply;
          }

          if (ops.TieneSepiaScale)
          {
              pctSepia.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
              btnSepia.Text = LiteralesAplicacion.VistaAjustes_Remove;
          }
          else
          {
              pctSepia.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
              btnSepia.Text = LiteralesAplicacion.VistaAjustes_Apply;
          }

          if (ops.TieneGrayScale)
          {
              pctBlack.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
              btnBlack.Text = LiteralesAplicacion.VistaAjustes_Remove;
          }
          else
          {
              pctBlack.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
              btnBlack.Text = LiteralesAplicacion.VistaAjustes_Apply;
          }

          // Stored values go back through the value properties, so they must be in the units those
          // properties return. That is what trackContrast_ValueChanged sent: a contrast of 4 under
          // REQUIERE_PLUGIN_ISYS returns to position 400.
          if (ops.TieneContraste)
          {
              this.ContrastValue = (int)ops.AjusteContraste.Contraste;
              this.BrilloValue = (int)ops.AjusteContraste.Brillo;
              this.IntensidadValue = (int)ops.AjusteContraste.Intensidad;
          }
          else {
              // Moving a slider raises ValueChanged, which rewrites its label and defers
              // EDICION_AVANZADA. A slider already at 0 raises nothing, so the zero branches set
              // the labels explicitly.
              ContrastValue = 0;
              BrilloValue = 0;
              IntensidadValue = 0;
              this.txtContrast.Text = ContrastValue.ToString();
              this.txtBrillo.Text = BrilloValue.ToString();
              this.txtIntensidad.Text = IntensidadValue.ToString();
          }
                    
          if (ops.TieneDensidad)
          {
              // The stored density, in -10..10, becomes position value * 100.
              this.DensityValue = (int)ops.AjusteDensidad.Valor;
          }
          else {
              // The label is set here because DensityValue = 0 may leave the slider where it was
              // and raise no event.
              this.txtDensity.Text = "0";
              this.DensityValue = 0;
          }
          
          if (ops.TieneSaturacion)
          {
              // The stored saturation uses the same units that SaturateValue returns in the
              // current mode.
              this.SaturateValue = (Int32)ops.AjusteSaturacion.Valor;
          }
          else
          {
              this.txtSaturation.Text = "0";
              this.SaturateValue = 0;
          }

          if (ops.TieneBalance)
          {
              // Balance values come back through the channel encodings of ColorRValue and its
              // siblings. The labels are not set here and stay hidden.
              ColorRValue = ops.AjusteBalance.R;
              ColorGValue = ops.AjusteBalance.G;
              ColorBValue = ops.AjusteBalance.B;
          }
          else
          {
              ColorRValue = 0.0f;
              ColorGValue = 0.0f;
              ColorBValue = 0.0f;
          }

          if (ops.TieneFlash)
          {
              this.FlashValue = (Int32)ops.AjusteFlash.Valor;
          }
          else
          {
              // As with density, the label is written explicitly in case the slider does not move.
              this.txtFlash.Text = "0";
              this.FlashValue = 0;
          }
      }

      /// <summary>
      /// Accept changes to red eyes adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void CONTINUAR(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              Modelo modelo = ObtenerModelo();
              // The same copy-then-confirm step as RIGHT_BUTTON; both handlers are attached to the
              // right-button command.
              modelo.AjusteImagenEdAvanzada.CopiarDe(modelo.ImagenEdAvanzada.Ajuste);
              ObtenerControlador().ConfirmarEdicionAvanzada();
          }
      }        

      /// <summary>
      /// Apply the advanced edition parameters.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void EDICION_AVANZADA(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Parameters arrive on the command object passed as sender. The first parameter must
              // be a ParametrosAjusteImagen; anything else is ignored.
              Comando comando = sender as Comando;

              if (comando != null && comando.TieneParametros)
              {
                  ParametrosAjusteImagen parametros = comando.Parametros[0] as ParametrosAjusteImagen;

                  if (parametros != null)
                  {
                      Modelo modelo = ObtenerModelo();
                      // Applies the slider's operation to the image's working Ajuste; Invalidate
                      // then repaints the editor from it.
                      modelo.ImagenEdAvanzada.Ajuste.AplicarAjustes( parametros );
                      editor.Invalidate();
                  }
              }
          }
      }

      /// <summary>
      /// Handles the design modification of the editor; does nothing.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void editor_AlModificarDiseño(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Set black and white adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void GRAYSCALE(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;
              imagen.Ajuste.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;
              // Toggles grayscale on the working operations; the icon and text follow Valor after
              // the flip.
              imagen.Ajuste.Operaciones.AjusteGrayScale.Invertir();

              if (imagen.Ajuste.Operaciones.AjusteGrayScale.Valor)
              {
                  pctBlack.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
                  btnBlack.Text = LiteralesAplicacion.VistaAjustes_Remove;
              }
              else
              {
                  pctBlack.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
                  btnBlack.Text = LiteralesAplicacion.VistaAjustes_Apply;
              }

              editor.Invalidate();
              this.Refresh();

              // Grayscale and sepia exclude each other. If both are now on, SEPIA is called to
              // turn sepia off. Example: sepia on, grayscale clicked gives grayscale on and both
              // set; SEPIA flips sepia off, its own check finds only grayscale, and the calls
              // stop.
              if (imagen.Ajuste.Operaciones.TieneSepiaScale && imagen.Ajuste.Operaciones.TieneGrayScale)
              {
                  SEPIA(null, null);
              }
          }
      }

      /// <summary>
      /// Delete glob or pattern selected.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void QUITAR(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Asks the editor to delete its current selection.
              editor.ProcesarComando(ComandosAlbum.EDITAR_ELIMINAR);
          }
      }

      /// <summary>
      /// Undoes the current edition.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void EDITAR_DESHACER_EDICION(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Each reset handler zeroes its slider and defers a neutral adjustment, so every
              // slider-driven operation goes back to zero.
              this.btnBrilloReset_Click(null, null);
              this.btnIntensidadReset_Click(null, null);
              this.btnContrastReset_Click(null, null);
              this.btnDensityReset_Click(null, null);
              this.btnFlash_Click(null, null);
              this.btnRGB_Click(null, null);
              this.btnSaturation_Click(null, null);

              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;

              // Toggled operations are undone by calling their own toggle while they are on, which
              // flips each one off and updates its button.
              if (imagen.Ajuste.Operaciones.AjusteRedEyesIsys.Valor)
              {
                  this.AJUSTES_REDEYES(null, null);
              }

              // Only the auto-adjust variant that matches the current mode is checked.
              if (this.REQUIERE_PLUGIN_ISYS)
              {
                  if (imagen.Ajuste.Operaciones.AjustePerfeclyClear.Valor)
                  {
                      this.AJUSTES_COLOR_ISYS();
                  }
              }
              else
              {
                  if (imagen.Ajuste.Operaciones.AjusteAutoColorLevel.Valor)
                  {
                      this.AJUSTES_COLOR_LEAD();
                  }
              }
              // Grayscale and sepia exclude each other, so at most one of the next two toggles
              // runs, and neither one triggers the other.
              if (imagen.Ajuste.Operaciones.AjusteGrayScale.Valor)
              {
                  this.GRAYSCALE(null, null);
              }

              if (imagen.Ajuste.Operaciones.AjusteSepiaScale.Valor)
              {
                  this.SEPIA(null, null);
              }
          }
      }

      /// <summary>
      /// Rotate the image right.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void ROTAR_D(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Rotation is done by the editor; the command is ignored while the view is hidden.
              editor.RotarDerecha();
          }
      }

      /// <summary>
      /// Rotate the image left.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void ROTAR_I(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              editor.RotarIzquierda();
          }
      }

      /// <summary>
      /// Set sepia adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void SEPIA(object sender, EventArgs e)
      {
          if (EsVisible == true)
          {
              Modelo modelo = ObtenerModelo();
              ArchivoCatalogoImagenes imagen = modelo.ImagenEdAvanzada;
              imagen.Ajuste.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;
              // Toggles sepia, with the same mode tagging and icon update as GRAYSCALE.
              imagen.Ajuste.Operaciones.AjusteSepiaScale.Invertir();
              
              if (imagen.Ajuste.Operaciones.AjusteSepiaScale.Valor)
              {
                  pctSepia.Image = ObtenerImagenRecurso(IdRecurso.marca_uso_grande);
                  btnSepia.Text = LiteralesAplicacion.VistaAjustes_Remove;
              }
              else
              {
                  pctSepia.Image = ObtenerImagenRecurso(IdRecurso.marca_nouso);
                  btnSepia.Text = LiteralesAplicacion.VistaAjustes_Apply;
              }

              editor.Invalidate();
              this.Refresh();

              // Mirror of the rule in GRAYSCALE: if turning sepia on leaves both set, grayscale is
              // switched off.
              if (imagen.Ajuste.Operaciones.TieneSepiaScale && imagen.Ajuste.Operaciones.TieneGrayScale)
              {
                  GRAYSCALE(null, null);
              }
          }
      }

      /// <summary>
      /// Set lightness, intensity and contrast adjust if PerfectlyClear
      /// is not used or the contrast value if PerfectlyClear is used. 
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void trackContrast_ValueChanged(object sender, EventArgs e)
      {
          // Shared by the contrast, brightness and intensity sliders and their reset buttons.
          // Every call sends all three values together in one AjusteContraste.
          ParametrosAjusteImagen parametros = new ParametrosAjusteImagen();
          txtContrast.Text = this.ContrastValue.ToString();
          txtBrillo.Text = this.BrilloValue.ToString();
          txtIntensidad.Text = this.IntensidadValue.ToString();

          if (REQUIERE_PLUGIN_ISYS)
          {
              // With REQUIERE_PLUGIN_ISYS only contrast is sent, scaled to -10..10. Brightness and
              // intensity go as 0, since their groups are hidden in this mode.
              parametros.EstablecerOp(new AjusteContraste(this.ContrastValue, 0f, 0f));
          }
          else {
              // Otherwise all three raw positions are sent, for example contrast 200, brightness
              // -50 and intensity 0.
              parametros.EstablecerOp(new AjusteContraste(this.ContrastValue, this.BrilloValue, this.IntensidadValue));
          }
         
          // The mode flag is set on the parameters' operations, as the toggle handlers set it on
          // the image's operations.
          parametros.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;

          // Deferred instead of applied here; EDICION_AVANZADA takes the parameters from the
          // command and applies them.
          Comandos.DiferirComando(IdComando.EDICION_AVANZADA, parametros);
      }

      /// <summary>
      /// Set density adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void trackDensity_ValueChanged(object sender, EventArgs e)
      {
         var parametros = new ParametrosAjusteImagen();
         txtDensity.Text = this.DensityValue.ToString();
         // Density goes out as -10..10, from the ±1000 range divided by 100.
         parametros.EstablecerOp(new AjusteDensidad(this.DensityValue));
			parametros.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;			
         Comandos.DiferirComando(IdComando.EDICION_AVANZADA, parametros);
      }

      /// <summary>
      /// Set flash adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void trackFlash_ValueChanged(object sender, EventArgs e)
      {
         var parametros = new ParametrosAjusteImagen();
         txtFlash.Text = this.FlashValue.ToString();
         // Flash goes out as 0..10.
         parametros.EstablecerOp(new AjusteFlash(this.FlashValue));
			parametros.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;			
         Comandos.DiferirComando(IdComando.EDICION_AVANZADA, parametros);
      }
      
      /// <summary>
      /// Set balance adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void OnTrackRGB_ValueChanged(object sender, EventArgs e)
      {
          ParametrosAjusteImagen parametros = new ParametrosAjusteImagen();
          this.txtR.Text = this.ColorRValue.ToString();
          this.txtG.Text = this.ColorGValue.ToString();
          this.txtB.Text = this.ColorBValue.ToString();
          // The three channel values are read once into locals, which the substitution below may
          // change.
          float rValue = this.ColorRValue;
          float gValue = this.ColorGValue;
          float bValue = this.ColorBValue;

          // Without REQUIERE_PLUGIN_ISYS the channels are multipliers where 0 means untouched.
          // Once any channel is non-zero, the untouched ones become 1, the neutral factor.
          // Example: R at position 500 with G and B at 0 sends (1.5, 1, 1); all three at 0 sends
          // (0, 0, 0).
          if( !REQUIERE_PLUGIN_ISYS )
          {
              if (rValue != 0.00f || gValue != 0.00f || bValue != 0.00f) {
                  rValue = rValue == 0.00f ? 1 : rValue;
                  gValue = gValue == 0.00f ? 1 : gValue;
                  bValue = bValue == 0.00f ? 1 : bValue;
              }
          }
          
          // With REQUIERE_PLUGIN_ISYS the offsets go out unchanged, for example (5.0, 0, -2.0) for
          // positions 250, 0 and -100.
          parametros.EstablecerOp( new AjusteBalance( rValue, gValue, bValue ) );
			parametros.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;			
          Comandos.DiferirComando(IdComando.EDICION_AVANZADA, parametros);
      }

      /// <summary>
      /// Set saturation adjust.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void trackSaturation_ValueChanged(object sender, EventArgs e)
      {
          ParametrosAjusteImagen parametros = new ParametrosAjusteImagen();
          this.txtSaturation.Text = this.SaturateValue.ToString();

          // Saturation goes out as -10..10 with REQUIERE_PLUGIN_ISYS, or as the raw -1000..1000
          // position otherwise.
          parametros.EstablecerOp( new AjusteSaturacion( this.SaturateValue ) );
			parametros.Operaciones.RequierePluginIsys = this.REQUIERE_PLUGIN_ISYS;			
          Comandos.DiferirComando(IdComando.EDICION_AVANZADA, parametros);
      }

      /// <summary>
      /// Differ button commando.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      void ultraButton_Click(object sender, EventArgs e)
      {
          // Hands the clicked control itself to DiferirComando.
          this.Comandos.DiferirComando( sender );
      }

      /// <summary>
      /// Zoom plus.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void ZOOM_MAS(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Zoom steps are done by the editor and ignored while the view is hidden.
              editor.ZoomMas();
          }
      }

      /// <summary>
      /// Zoom minus.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void ZOOM_MENOS(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              editor.ZoomMenos();
          }
      }

      /// <summary>
      /// Show all the parts of the image.
      /// </summary>
      /// <param name="sender">El objeto que desencadena el evento.</param>
      /// <param name="e">Atributos del evento.</param>
      private void ZOOM_TODO(object sender, EventArgs e)
      {
          if (EsVisible)
          {
              // Asks the editor to fit the whole image in view.
              editor.ZoomTodo();
          }
      }
      #endregion
      
   }
}
