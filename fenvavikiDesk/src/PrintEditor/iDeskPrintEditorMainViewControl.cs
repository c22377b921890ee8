/*
 * Hosts the print-editing screen for one image of an order. It combines an image viewer, a copy
 * counter, previous/next navigation and three modes held as tabs of tabEditMode. Tab 0 is the
 * navigation view, tab 1 holds the manual adjustment sliders and tab 2 is manual cropping.
 * One-click edit buttons and the sliders add, change or remove commands in imageEditor's command
 * list, then ProcessImage redraws the view and, for most one-click edits, SaveImage persists the
 * result; the paper-fit buttons instead change element.ProdAdjust and reprocess the element.
 * Closing through Cerrar and stepping to another image first call SaveCurrentPicture, and the host
 * learns of these actions through events that carry the current copy count.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Resources;

using Leadtools;
using Leadtools.ImageProcessing.Color;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using fenvavik.CommonControls;
using fenvavik.utils.Image;
using fenvavik.utils.Image.ImageEdit;
using fenvavik.Windows.Forms;

namespace fenvavik.iDesk
{
    public partial class iDeskPrintEditorMainViewControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised by cmdPrev_Click after the current picture was saved and the image is not the
        /// first one; the host is expected to load the previous element.
        /// </summary>
        public event EventHandler AnteriorClick;
        /// <summary>
        /// Raised by cmdNext_Click once the bounds check against numimagenes and SaveCurrentPicture
        /// have passed.
        /// </summary>
        public event EventHandler SiguienteClick;
        /// <summary>
        /// The four delegates below all receive the value of NumCopias at the moment the button
        /// acts, already clamped to the editor's range.
        /// </summary>
        public delegate void VolverClick(int copias);
        public event VolverClick OnVolverClick;
        public delegate void GuardarClick(int copias);
        public event GuardarClick OnGuardarClick;
        public delegate void MasClick(int copias);
        public event MasClick OnMasClick;
        public delegate void MenosClick(int copias);
        public event MenosClick OnMenosClick;

        #region Controls

        private UltraNumericEditor numCopias;
        public ButtonIDeskNew cmdCerrar;
        public System.Windows.Forms.Label lbImageName;
        public BorderPanel MainBackPanel;
        public BorderPanel TopPanel;
        public System.Windows.Forms.Panel pnlHorizontalLineTop;
        public System.Windows.Forms.PictureBox TopPanelLeftLogo;
        public System.Windows.Forms.Panel pnlHorizontalLineLeft;
        public System.Windows.Forms.Panel panel1;
        public ButtonIDeskNew cmdAjusteAutomatico;
        public ButtonIDeskNew cmdRedEyes;
        public ButtonIDeskNew cmdAjusteManual;
        public ButtonIDeskNew cmdImagenOriginal;
        public ButtonIDeskNew cmdBlancoNegro;
        public ButtonIDeskNew cmdSepia;
        public ButtonIDeskNew cmdRotate;
        public ButtonIDeskNew cmdRecorteManual;
        public ButtonIDeskNew cmdGuardar;
        public ButtonIDeskNew cmdVolver;
        public UltraButton cmdMenos;
        public UltraButton cmdMas;
        public UltraButton cmdNext;
        public UltraButton cmdPrev;
        public PanelEx panelEx1;
        public System.Windows.Forms.Label lbImages;
        public System.Windows.Forms.Label lbCopies;
        public UltraLabel lbTitle;
        public System.Windows.Forms.Label lbImageQuantity;
        public ButtonIDeskNew cmdEncajar;
        public ButtonIDeskNew cmdRecortar;
        public PanelEx panelEx4;
        public UltraButton btnMoveDown;
        public UltraButton btnMoveRight;
        public UltraButton btnMoveLeft;
        public UltraButton btnMoveUp;
        public UltraButton btnZoomMore;
        public UltraButton btnZoomLess;
        public ButtonIDeskNew btnRotateCrop;
        public NumericEditor cmdEnfocar;
        public NumericEditor cmdDesenfocar;
        public NumericEditor cmdBrillo;
        public NumericEditor cmdContraste;
        public NumericEditor cmdIntensidad;
        public ButtonIDeskNew cmdRecortarManual;
        public ButtonIDeskNew cmdEncajarManual;
        public System.Windows.Forms.PictureBox TopPanelPictureRight;
        public fenvavik.Windows.Forms.PrintViewer ctrlImageView;
        private UltraGroupBox ultraGroupBox3;
        private UltraFlowLayoutManager flmFlowEditButtons;
        private UltraGroupBox ultraGroupBox1;
        private UltraTabControl tabEditMode;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox ultraGroupBox2;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Private members

        /// <summary>
        /// True while a wheel-triggered move to another image is in progress; while set, further
        /// wheel notches are ignored. It is cleared in the finally blocks of cmdPrev_Click and
        /// cmdNext_Click and when a new Element is assigned.
        /// </summary>
        private bool movingtonext = false;
        /// <summary>
        /// Net count of wheel notches since the last move, one per event whatever the size of
        /// Delta; reaching +4 or -4 triggers navigation.
        /// </summary>
        private int wheelaccu = 0;
        /// <summary>
        /// Snapshot of the five slider values taken when tab 1 is entered, so that cmdVolver_Click
        /// can put them back if the user leaves without saving.
        /// </summary>
        private int oldEnfocar = 0;
        private int oldDesenfocar = 0;
        private int oldBrillo = 0;
        private int oldContraste = 0;
        private int oldIntensidad = 0;
        /// <summary>
        /// Null-checked by the slider handlers, which return early while it is null; the button
        /// handlers use it without that check.
        /// </summary>
        private ImageProcessing imageProcessing = null;
        private Color papercolor = Color.Transparent;
        private Color paperbordercolor = Color.Transparent;
        private IDeskSoftwareConfig softwareConfig;
        private Boolean bAdvancedColor = false;
        private Boolean allowUserManualAdjust;
        private String defaultPrintAdjustMode;
        private int repeatcount = 0;
        private bool isrepeating = false;
        private String workPath = String.Empty;
        private String orderPath = String.Empty;
		private ArrayList initialEditCommands=null;
        private PrintElementCtrl element;
        private fenvavik.utils.Image.EditImageProcess imageEditor=null;
        int numimagenes = 0;
        iDeskMessageBoxControllerNew oMessageBoxControl;

        /// <summary>
        /// User-facing texts kept as public fields so the host can replace them with another
        /// language before showing the control.
        /// </summary>
        public string LITERAL_SAVE_CHANGES = "¿Quiere guardar los cambios?";
        public string LITERAL_ACCEPT_CHANGES ="Aceptar";
        public string LITERAL_CANCEL_CHANGES = "Cancelar";
        public string LITERAL_LOADINGIMAGE = "Loading ...";
        public string LITERAL_CANNOT_CROP = "No se puede recortar esa imagen porqué no tiene resolución suficiente";

        #endregion

        public iDeskPrintEditorMainViewControl()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT, plus redraw on resize, reduces
            // flicker while the image is reprocessed and the control is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Tab 1 is the manual adjustment page, so the five slider editors are made transparent
            // against that page's background.
            cmdEnfocar.SetTransparent(tabEditMode.Tabs[1].TabPage);
            cmdDesenfocar.SetTransparent(tabEditMode.Tabs[1].TabPage);
            cmdBrillo.SetTransparent(tabEditMode.Tabs[1].TabPage);
            cmdContraste.SetTransparent(tabEditMode.Tabs[1].TabPage);
            cmdIntensidad.SetTransparent(tabEditMode.Tabs[1].TabPage);

            // Values are set to 0 before the ValueChanged handlers are attached below, so this
            // initial reset cannot reach the handlers and add any command.
            cmdEnfocar.Value = 0;
            cmdDesenfocar.Value = 0;
            cmdBrillo.Value = 0;
            cmdContraste.Value = 0;
            cmdIntensidad.Value = 0;

            cmdEnfocar.ValueChanged += new NumericEditor.ValueChangedEventHandler(cmdEnfocar_ValueChanged);
            cmdDesenfocar.ValueChanged += new NumericEditor.ValueChangedEventHandler(cmdDesenfocar_ValueChanged);
            cmdBrillo.ValueChanged += new NumericEditor.ValueChangedEventHandler(cmdBrillo_ValueChanged);
            cmdContraste.ValueChanged += new NumericEditor.ValueChangedEventHandler(cmdContraste_ValueChanged);
            cmdIntensidad.ValueChanged += new NumericEditor.ValueChangedEventHandler(cmdIntensidad_ValueChanged);

            // All five sliders share one reset handler, which puts the sender back to 0, the value
            // the ValueChanged handlers treat as no adjustment.
            cmdEnfocar.ValueReset += new NumericEditor.ValueResetEventHandler(OnCommand_ValueReset);
            cmdDesenfocar.ValueReset += new NumericEditor.ValueResetEventHandler(OnCommand_ValueReset);
            cmdBrillo.ValueReset += new NumericEditor.ValueResetEventHandler(OnCommand_ValueReset);
            cmdContraste.ValueReset += new NumericEditor.ValueResetEventHandler(OnCommand_ValueReset);
            cmdIntensidad.ValueReset += new NumericEditor.ValueResetEventHandler(OnCommand_ValueReset);
        }
        
        #region Public Properties

        public IDeskSoftwareConfig IDeskSoftwareConfig
        {
            get { return softwareConfig; }
            set { softwareConfig = value; }
        }

        public Color PaperColor
        {
            set { papercolor = value; }
        }

        public Color PaperBorderColor
        {
            set { paperbordercolor = value; }
        }

        public String WorkPath
        {
            get { return workPath; }
            set { workPath = value; }
        }

        public String OrderPath
        {
            get { return orderPath; }
            set { orderPath = value; }
        }

        /// <summary>
        /// Assigning a new element refreshes the view, the image total and the image info, and only
        /// then clears movingtonext, so wheel navigation is re-enabled once the new image is in
        /// place.
        /// </summary>
        public PrintElementCtrl Element
        {
            get { return element; }
            set {
                element = value;
                UpdateElement();
                UpdateImageTotal();
                UpdateImageInfo();
                movingtonext = false;
                }
        }

        public int NumImagenes
        {
            set
            {
                numimagenes = value;
                UpdateImageTotal();
            }
        }

        /// <summary>
        /// Reads and writes the count through numCopias, clamping writes to the editor's limits.
        /// For example, with MaxValue 99, setting 150 stores 99, and a value equal to a limit is
        /// stored through the same clamping branch.
        /// </summary>
        public int NumCopias
        {
            get
            {
                return (int)numCopias.Value;
            }
            set
            {
                // Si queremos poner el número de copias mayor que el máximo, lo igualamos al máximo
                if (value >= (int)numCopias.MaxValue)
                {
                    numCopias.Value = (int)numCopias.MaxValue;
                    return;
                }
                // Si queremos poner el número de copias menor que el mínimo, lo igualamos al mínimo
                if (value <= (int)numCopias.MinValue)
                {
                    numCopias.Value = (int)numCopias.MinValue;
                    return;
                }
                numCopias.Value = value;
            }
        }

        public iDeskMessageBoxControllerNew MessageBoxControl
        {
            set { oMessageBoxControl = value; }
        }

        /// <summary>
        /// Both adjust settings call ShowHideAdjustButtons on every set, so the visible adjust
        /// buttons follow the latest combination of the two values.
        /// </summary>
        public Boolean AllowUserManualAdjust
        {
            get { return allowUserManualAdjust; }
            set
            {
                allowUserManualAdjust = value;
                ShowHideAdjustButtons();
            }
        }

        public String DefaultPrintAdjustMode
        {
            get { return defaultPrintAdjustMode; }
            set
            {
                defaultPrintAdjustMode = value;
                ShowHideAdjustButtons();
            }
        }

        public Boolean AdvancedColor
        {
            get { return bAdvancedColor; }
            set { bAdvancedColor = value; }
        }

        public fenvavik.Windows.Forms.PrintViewer TheViewer
        {
            get { return ctrlImageView; }
        }

        #endregion

        #region Auto properties asociadas a configuración

        /// <summary>
        /// Each check walks the configuration chain step by step, so a missing config, IDesk
        /// section or PhotoEdition section yields false instead of a null dereference.
        /// </summary>
        private Boolean PhotoEditionSettingsAvailable
        {
            get { return (softwareConfig != null) && (softwareConfig.IDesk != null) && (softwareConfig.IDesk.PhotoEdition != null); }
        }

        /// <summary>
        /// Used by cmdSepia_Click to pick between configured sepia levels and imageEditor's default
        /// sepia.
        /// </summary>
        private Boolean SepiaSettingAvailable
        {
            get { return (softwareConfig != null) && (softwareConfig.IDesk != null) && (softwareConfig.IDesk.PhotoEdition != null) && (softwareConfig.IDesk.PhotoEdition.SepiaLevels != null); }
        }

        #endregion
        #region Internal functions
        /// <summary>
        /// Declared with the same signature as Control.Show, so it only runs when called through
        /// this type; it moves focus to the viewer so keyboard and wheel input reach the image.
        /// </summary>
        public void Show()
		{
			base.Show();
            ctrlImageView.Focus();
		}

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            ProcessMouseWheel(sender, e);
        }

        /// <summary>
        /// Wheel navigation only works on tab 0; the crop and slider tabs ignore the wheel here.
        /// For example, four forward notches in a row give wheelaccu 1, 2, 3 and 4, so the fourth
        /// one resets the count and calls cmdNext_Click; three forward and one backward leave it at
        /// 2 and nothing happens.
        /// </summary>
        private void ProcessMouseWheel(object sender, MouseEventArgs e)
        {
            if (tabEditMode.SelectedTab != tabEditMode.Tabs[0])
                return;
            if (!movingtonext)
            {
                wheelaccu += e.Delta > 0 ? 1 : -1;
                int delta = 4;
                if (wheelaccu >= delta)
                {
                    // movingtonext is set before navigating so that wheel events arriving during
                    // the move do not queue another step; the called click handler clears it again
                    // in its finally block.
                    movingtonext = true;
                    wheelaccu = 0;
                    cmdNext_Click(sender, e);
                }
                else if (wheelaccu <= -delta)
                {
                    movingtonext = true;
                    wheelaccu = 0;
                    cmdPrev_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Double-clicking the image behaves like the close button, including saving the picture
        /// and raising OnVolverClick.
        /// </summary>
        private void ctrlImageView_DoubleClick(object sender, System.EventArgs e)
        {
            Cerrar();
        }

        private void OnControlLoad(object sender, System.EventArgs e)
        {
            ShowHideSaveButtons();
            ctrlImageView.Focus();
        }

        private void tabEditMode_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            ShowHideSaveButtons();
        }

        /// <summary>
        /// The element is reprocessed only when SaveCurrentPicture reports true, but OnVolverClick
        /// is raised in every case, so the host always receives the copy count when the editor
        /// closes.
        /// </summary>
        private void Cerrar()
        {
            if (SaveCurrentPicture())
            {
                element.ProcessImage();
            }
            if (OnVolverClick != null)
            {
                OnVolverClick(NumCopias);
            }
        }

        /// <summary>
        /// Tabs 1 and 2 are edit modes that are confirmed with Guardar or abandoned with Volver, so
        /// navigation and copy controls and the close button are hidden there; on tab 0 the reverse
        /// applies.
        /// </summary>
        private void ShowHideSaveButtons()
        {
            // Si estamos en edición manual de la imagen...
            if (tabEditMode.SelectedTab == tabEditMode.Tabs[2])
            {
                ShowNavigationControls(false);
                cmdGuardar.Visible = true;
                cmdVolver.Visible = true;
                cmdCerrar.Visible = false;
            }
            // Si estamos en ajuste manual de la imagen...
            else if (tabEditMode.SelectedTab == tabEditMode.Tabs[1])
            {
                ShowNavigationControls(false);
                cmdGuardar.Visible = true;
                cmdVolver.Visible = true;
                cmdCerrar.Visible = false;
            }
            else
            {
                ShowNavigationControls(true);
                cmdGuardar.Visible = false;
                cmdVolver.Visible = false;
                cmdCerrar.Visible = true;
            }
        }

        private void ShowNavigationControls(Boolean visible)
        {
            lbCopies.Visible = visible;
            numCopias.Visible = visible;
            cmdMas.Visible = visible;
            cmdMenos.Visible = visible;
            lbImages.Visible = visible;
            lbImageQuantity.Visible = visible;
            cmdPrev.Visible = visible;
            cmdNext.Visible = visible;
        }

        private void cmdCerrar_Click(object sender, System.EventArgs e)
        {
            Cerrar();
        }
        
        /// <summary>
        /// Volver means different things per tab. On the crop tab it removes the drawn crop
        /// rectangle, on the adjustment tab it restores the slider snapshot, and on tab 0 it only
        /// raises OnVolverClick without saving.
        /// </summary>
        private void cmdVolver_Click(object sender, System.EventArgs e)
        {
            if (tabEditMode.SelectedTab == tabEditMode.Tabs[2])
            {
                ctrlImageView.DeleteAllVOs();
                tabEditMode.SelectedTab = tabEditMode.Tabs[0];
                ShowHideAdjustButtons();
            }
            else if (tabEditMode.SelectedTab == tabEditMode.Tabs[1])
            {
                // The saved values are written back to the sliders before UpdateElement refreshes
                // the view, so the sliders show the state from before tab 1 was opened.
                cmdEnfocar.Value = oldEnfocar;
                cmdDesenfocar.Value = oldDesenfocar;
                cmdBrillo.Value = oldBrillo;
                cmdContraste.Value = oldContraste;
                cmdIntensidad.Value = oldIntensidad;
                UpdateElement();
                tabEditMode.SelectedTab = tabEditMode.Tabs[0];
                ShowHideAdjustButtons();
            }
            else
            {
                if (OnVolverClick != null)
                    OnVolverClick(NumCopias);
            }
        }

        /// <summary>
        /// Guardar always saves the image and reprocesses the element; the crop and adjustment tabs
        /// then return to tab 0, while on tab 0 the host is told through OnGuardarClick.
        /// </summary>
        private void cmdGuardar_Click(object sender, System.EventArgs e)
        {
            if (tabEditMode.SelectedTab == tabEditMode.Tabs[2])
            {
                // Si hemos arrastrado el recorte...
                if (ctrlImageView.CropRectangle.Width != 0 && ctrlImageView.CropRectangle.Height != 0)
                {
                    // Guardamos los datos del area de recorte para añadirlo a la cola de comandos de edición
                    imageEditor.addCrop(ctrlImageView.CropRectangle, TheViewer.ImageWidth, TheViewer.ImageHeight);
                    // The crop rectangle is deleted only after its bounds were copied into the
                    // crop command, since the command is built from ctrlImageView.CropRectangle.
                    ctrlImageView.DeleteAllVOs();
                    
                    // Reprocesamos la imagen
                    ProcessImage();
                }

                // When no rectangle was dragged (zero width or height), no crop command is added
                // and the image is saved as it is.
                SaveImage();
                element.ProcessImage();

                tabEditMode.SelectedTab = tabEditMode.Tabs[0];
            }
            else if (tabEditMode.SelectedTab == tabEditMode.Tabs[1])
            {
                SaveImage();
                element.ProcessImage();

                tabEditMode.SelectedTab = tabEditMode.Tabs[0];
                UpdateElement();
            }
            else
            {
                SaveImage();
                element.ProcessImage();
                if (OnGuardarClick != null)
                    OnGuardarClick(NumCopias);
            }
        }

        /// <summary>
        /// The increment goes through the clamping setter, so at MaxValue the count stays the same,
        /// and OnMasClick still fires with the unchanged value.
        /// </summary>
        private void cmdMas_Click(object sender, System.EventArgs e)
        {
            NumCopias++;
            if (OnMasClick != null)
                OnMasClick(NumCopias);
        }

        private void cmdMenos_Click(object sender, System.EventArgs e)
        {
            // Values below 1 are not decremented here, and any decrement is clamped to MinValue by
            // the setter.
            if (NumCopias >= 1)
                NumCopias--;
            if (OnMenosClick != null)
                OnMenosClick(NumCopias);
        }

        /// <summary>
        /// selection is the 1-based position of the current image. With IndexPosition 0 it is 1,
        /// and 1 - 1 &lt;= 0 stops the move; a null element gives 0 and also returns. The finally
        /// block clears movingtonext even on these early returns.
        /// </summary>
        private void cmdPrev_Click(object sender, System.EventArgs e)
        {
            try
            {
                int selection = element == null ? 0 : element.IndexPosition+1;
                if (selection-1 <= 0)
                    return;
                // A false result from SaveCurrentPicture cancels the move and leaves the current
                // image shown.
                if (!SaveCurrentPicture())
                {
                    return;
                }
                if (tabEditMode.SelectedTab == tabEditMode.Tabs[2])
                {
                    ctrlImageView.DeleteAllVOs();
                }
                // OnMasClick is raised with the current copy count before AnteriorClick, so the
                // host receives the count of the image being left before the host moves on.
                if (OnMasClick != null)
                    OnMasClick(NumCopias);
                if (AnteriorClick != null)
                    AnteriorClick(sender, e);
            }
            finally
            {
                movingtonext = false;
            }
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With numimagenes 5 and IndexPosition 4, selection is 5 and 6 > 5 stops the move
                // at the last image. With a null element, selection is 0 and the move only stops
                // when numimagenes is 0.
                int selection = element==null ? 0 : element.IndexPosition + 1;
                if (selection+1 > numimagenes)
                    return;
                if (!SaveCurrentPicture())
                {
                    return;
                }
                // Crop rectangles drawn on tab 2 are removed so they do not stay on top of the
                // next image.
                if (tabEditMode.SelectedTab == tabEditMode.Tabs[2])
                {
                    ctrlImageView.DeleteAllVOs();
                }
                if (OnMasClick != null)
                    OnMasClick(NumCopias);
                if (SiguienteClick != null)
                    SiguienteClick(sender, e);
            }
            finally
            {
                movingtonext = false;
            }
        }

        /// <summary>
        /// Sepia is applied at most once: if the command list already has a sepia command, the
        /// click does nothing. The configured master, red, green and blue levels are used only when
        /// the full SepiaLevels chain exists.
        /// </summary>
        private void cmdSepia_Click(object sender, System.EventArgs e)
        {
            if (!imageEditor.isThereAnySepiaOutThere())
            {
                // Si tenemos una configuración de niveles de sepia...
                if (SepiaSettingAvailable)
                {
                    imageEditor.addSepia(
                        softwareConfig.IDesk.PhotoEdition.SepiaLevels.MasterLevel,
                        softwareConfig.IDesk.PhotoEdition.SepiaLevels.RedLevel, 
                        softwareConfig.IDesk.PhotoEdition.SepiaLevels.GreenLevel,
                        softwareConfig.IDesk.PhotoEdition.SepiaLevels.BlueLevel);
                }
                else
                    imageEditor.addSepia();
                    
                ProcessImage();
                SaveImage();
            }

        }

        /// <summary>
        /// Like sepia, grayscale is added only when the command list has none yet, so repeated
        /// clicks do not reprocess the image again.
        /// </summary>
        private void cmdBlancoNegro_Click(object sender, System.EventArgs e)
        {
            if (!imageEditor.isThereAnyGrayScaleOutThere())
            {
                imageEditor.addGrayScale();
                ProcessImage();
                SaveImage();
            }
        }
        

        #endregion

        #region Control members
        /// <summary>
        /// This handler has no check for an existing auto-adjust command; each click requests a
        /// contrast auto-level, reprocesses and saves.
        /// </summary>
        private void cmdAjusteAutomatico_Click(object sender, System.EventArgs e)
        {
            imageEditor.addAutoAdjust(AutoColorLevelCommandType.Contrast);
            ProcessImage();
            SaveImage();
        }

        /// <summary>
        /// The slider snapshot is zeroed along with the command list, so a later Volver on tab 1
        /// puts the sliders back to 0 instead of to values whose commands were removed.
        /// </summary>
        private void cmdImagenOriginal_Click(object sender, System.EventArgs e)
        {
            oldEnfocar = 0;
            oldDesenfocar = 0;
            oldBrillo = 0;
            oldContraste = 0;
            oldIntensidad = 0;
            imageEditor.removeCommands();
            ProcessImage();
            SaveImage();
        }

        /// <summary>
        /// Rotation follows the same sequence as the other one-click edits: add the command, redraw
        /// through ProcessImage, then persist through SaveImage.
        /// </summary>
        private void cmdRotar_Click(object sender, System.EventArgs e)
        {
            imageEditor.addRotate( 90 * 100 );
            ProcessImage(); 
            SaveImage();
        }

        private void cmdRedEyes_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The current slider values are saved before tab 1 is shown, because cmdVolver_Click
        /// restores exactly these five fields.
        /// </summary>
        private void cmdAjusteManual_Click(object sender, System.EventArgs e)
        {
            oldEnfocar = cmdEnfocar.Value;
            oldDesenfocar = cmdDesenfocar.Value;
            oldBrillo = cmdBrillo.Value;
            oldContraste = cmdContraste.Value;
            oldIntensidad = cmdIntensidad.Value;
            tabEditMode.SelectedTab = tabEditMode.Tabs[1];
            ShowHideAdjustButtons();
        }


        #endregion

        /// <summary>
        /// Crop mode is entered only when the viewer reports that cropping is possible; otherwise
        /// the message box controller shows LITERAL_CANNOT_CROP. That path requires
        /// MessageBoxControl to have been assigned.
        /// </summary>
        private void cmdRecorteManual_Click(object sender, System.EventArgs e)
        {
            if (ctrlImageView.CanCrop())
            {
                tabEditMode.SelectedTab = tabEditMode.Tabs[2];
                ShowHideAdjustButtons();

                // The tab is switched before the crop rectangle is added, so the rectangle is
                // placed on a view that is already in crop mode.
                ctrlImageView.AddCropRectangle();
            }
            else
            {
                oMessageBoxControl.ShowMessage(null, LITERAL_CANNOT_CROP, MessageType.Ok, LITERAL_ACCEPT_CHANGES);
            }
        }

        /// <summary>
        /// Fit and fill change the paper adjustment of the element, not the edit command list; the
        /// element is reprocessed first and then the view is redrawn from it.
        /// </summary>
        private void cmdEncajar_Click(object sender, System.EventArgs e)
        {
            element.ProdAdjust.PaperAdjust = "BESTFIT";
            element.ProcessImage();
            ProcessImage();
        }

        private void cmdRecortar_Click(object sender, System.EventArgs e)
        {
            element.ProdAdjust.PaperAdjust = "FILL";
            element.ProcessImage();
            ProcessImage();
        }

        /// <summary>
        /// After a resize the viewer recalculates its layout properties and repaints at once.
        /// </summary>
        private void ctrlImageView_SizeChanged(object sender, EventArgs e)
        {
            ctrlImageView.UpdateProperties();
            ctrlImageView.Update();
        }

        /// <summary>
        /// The four slider handlers share one pattern, where 0 means no command. For example, a
        /// slider going from 0 to 15 adds a command with value 15, going from 15 to 20 updates that
        /// command, and going from 20 to 0 removes it. The image is redrawn only when the command
        /// list really changed.
        /// </summary>
        private void cmdEnfocar_ValueChanged(object sender, EventArgs e)
        {
            // While imageEditor is null there is no command list to change, so slider movement is
            // ignored.
            if (imageEditor == null)
                return;
            Boolean repaint = false;
            ManualAdjust oEnfocarManualAdjustment = imageEditor.FindManualAdjust_EnfocarCommand();
            if (oEnfocarManualAdjustment != null)
            {
                if (cmdEnfocar.Value == 0)
                {
                    imageEditor.EditCommands.Remove(oEnfocarManualAdjustment);
                    repaint = true;
                }
                else if (oEnfocarManualAdjustment.Value != cmdEnfocar.Value)
                {
                    oEnfocarManualAdjustment.Value = cmdEnfocar.Value;
                    repaint = true;
                }
            }
            else
            {
                if (cmdEnfocar.Value != 0)
                {
                    imageEditor.addManualAdjust(cmdEnfocar.Value, ManualAdjust.ManualCommand.Sharpen);
                    repaint = true;
                }
            }
            if (repaint)
            {
                // The slider page is disabled while ProcessImage runs, so no further slider input
                // arrives before the redraw has finished.
                tabEditMode.Tabs[1].TabPage.Enabled = false;
                ProcessImage();
                tabEditMode.Tabs[1].TabPage.Enabled = true;
            }
        }

        /// <summary>
        /// Same add, update or remove rule as the sharpen slider, applied to the blur command.
        /// </summary>
        private void cmdDesenfocar_ValueChanged(object sender, EventArgs e)
        {
            if (imageEditor == null)
                return;
            Boolean repaint = false;
            ManualAdjust oDesenfocarManualAdjustment = imageEditor.FindManualAdjust_DesenfocarCommand();
            if (oDesenfocarManualAdjustment != null)
            {
                if (cmdDesenfocar.Value == 0)
                {
                    imageEditor.EditCommands.Remove(oDesenfocarManualAdjustment);
                    repaint = true;
                }
                else if (oDesenfocarManualAdjustment.Value != cmdDesenfocar.Value)
                {
                    oDesenfocarManualAdjustment.Value = cmdDesenfocar.Value;
                    repaint = true;
                }
            }
            else
            {
                if (cmdDesenfocar.Value != 0)
                {
                    imageEditor.addManualAdjust(cmdDesenfocar.Value, ManualAdjust.ManualCommand.Desenfoque);
                    repaint = true;
                }
            }
            if (repaint)
            {
                tabEditMode.Tabs[1].TabPage.Enabled = false;
                ProcessImage();
                tabEditMode.Tabs[1].TabPage.Enabled = true;
            }
        }

        /// <summary>
        /// Same add, update or remove rule, applied to the brightness command; a value of 0 removes
        /// the brightness adjustment completely.
        /// </summary>
        private void cmdBrillo_ValueChanged(object sender, EventArgs e)
        {
            if (imageEditor == null)
                return;
            Boolean repaint = false;
            ManualAdjust oBrightnessManualAdjustment = imageEditor.FindManualAdjust_BrightnessCommand();
            if (oBrightnessManualAdjustment != null)
            {
                if (cmdBrillo.Value == 0)
                {
                    imageEditor.EditCommands.Remove(oBrightnessManualAdjustment);
                    repaint = true;
                }
                else if (oBrightnessManualAdjustment.Value != cmdBrillo.Value)
                {
                    oBrightnessManualAdjustment.Value = cmdBrillo.Value;
                    repaint = true;
                }
            }
            else
            {
                if (cmdBrillo.Value != 0)
                {
                    imageEditor.addManualAdjust(cmdBrillo.Value, ManualAdjust.ManualCommand.Brightness);
                    repaint = true;
                }
            }
            if (repaint)
            {
                tabEditMode.Tabs[1].TabPage.Enabled = false;
                ProcessImage();
                tabEditMode.Tabs[1].TabPage.Enabled = true;
            }
        }

        /// <summary>
        /// Same add, update or remove rule, applied to the contrast command.
        /// </summary>
        private void cmdContraste_ValueChanged(object sender, EventArgs e)
        {
            if (imageEditor == null)
                return;
            Boolean repaint = false;
            ManualAdjust oContrastManualAdjustment = imageEditor.FindManualAdjust_ContrastCommand();
            if (oContrastManualAdjustment != null)
            {
                if (cmdContraste.Value == 0)
                {
                    imageEditor.EditCommands.Remove(oContrastManualAdjustment);
                    repaint = true;
                }
                else if (oContrastManualAdjustment.Value != cmdContraste.Value)
                {
                    oContrastManualAdjustment.Value = cmdContraste.Value;
                    repaint = true;
                }
            }
            else
            {
                if (cmdContraste.Value != 0)
                {
                    imageEditor.addManualAdjust(cmdContraste.Value, ManualAdjust.ManualCommand.Contrast);
                    repaint = true;
                }
            }
            if (repaint)
            {
                tabEditMode.Tabs[1].TabPage.Enabled = false;
                ProcessImage();
                tabEditMode.Tabs[1].TabPage.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all five sliders; the sender is cast back to NumericEditor and set to 0, the
        /// value at which the ValueChanged handlers drop the matching command.
        /// </summary>
        private void OnCommand_ValueReset(object sender, EventArgs e)
        {
            ((NumericEditor)sender).Value = 0;
        }
    }
}
