using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
	public partial class iDeskPrintEditorMainViewControl
	{
		#region Component Designer generated code
		/// <summary>
		/// The print editor: a title bar, the photo (ctrlImageView) in the middle, and on the right
		/// the three edit modes as tabs: edition (automatic adjust, red eyes, sepia, black and
		/// white, rotate, original image and the buttons that open the other two), manual adjust
		/// (sharpen, blur, brightness, contrast, intensity) and manual crop (fit, fill, move, zoom
		/// and turn the crop). Under the photo, the copies and the image navigation; save, back and
		/// close at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TopPanel = new BorderPanel();
			this.TopPanelLeftLogo = new System.Windows.Forms.PictureBox();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.lbTitle = new UltraLabel();
			this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
			this.pnlHorizontalLineLeft = new System.Windows.Forms.Panel();
			this.MainBackPanel = new BorderPanel();
			this.ctrlImageView = new fenvavik.Windows.Forms.PrintViewer();
			this.lbImageName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelEx1 = new PanelEx();
			this.lbCopies = new System.Windows.Forms.Label();
			this.numCopias = new UltraNumericEditor();
			this.cmdMenos = new UltraButton();
			this.cmdMas = new UltraButton();
			this.lbImages = new System.Windows.Forms.Label();
			this.lbImageQuantity = new System.Windows.Forms.Label();
			this.cmdPrev = new UltraButton();
			this.cmdNext = new UltraButton();
			this.cmdCerrar = new ButtonIDeskNew();
			this.cmdGuardar = new ButtonIDeskNew();
			this.cmdVolver = new ButtonIDeskNew();
			this.tabEditMode = new UltraTabControl();
			this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new UltraTabPageControl();
			this.ultraTabPageControl2 = new UltraTabPageControl();
			this.ultraTabPageControl3 = new UltraTabPageControl();
			this.ultraGroupBox3 = new UltraGroupBox();
			this.flmFlowEditButtons = new UltraFlowLayoutManager(this.components);
			this.cmdAjusteAutomatico = new ButtonIDeskNew();
			this.cmdRedEyes = new ButtonIDeskNew();
			this.cmdSepia = new ButtonIDeskNew();
			this.cmdBlancoNegro = new ButtonIDeskNew();
			this.cmdRotate = new ButtonIDeskNew();
			this.cmdAjusteManual = new ButtonIDeskNew();
			this.cmdRecorteManual = new ButtonIDeskNew();
			this.cmdImagenOriginal = new ButtonIDeskNew();
			this.cmdEncajar = new ButtonIDeskNew();
			this.cmdRecortar = new ButtonIDeskNew();
			this.ultraGroupBox1 = new UltraGroupBox();
			this.cmdEnfocar = new NumericEditor();
			this.cmdDesenfocar = new NumericEditor();
			this.cmdBrillo = new NumericEditor();
			this.cmdContraste = new NumericEditor();
			this.cmdIntensidad = new NumericEditor();
			this.ultraGroupBox2 = new UltraGroupBox();
			this.cmdEncajarManual = new ButtonIDeskNew();
			this.cmdRecortarManual = new ButtonIDeskNew();
			this.panelEx4 = new PanelEx();
			this.btnMoveUp = new UltraButton();
			this.btnMoveDown = new UltraButton();
			this.btnMoveLeft = new UltraButton();
			this.btnMoveRight = new UltraButton();
			this.btnZoomMore = new UltraButton();
			this.btnZoomLess = new UltraButton();
			this.btnRotateCrop = new ButtonIDeskNew();
			this.TopPanel.SuspendLayout();
			this.MainBackPanel.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.tabEditMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.Controls.Add(this.lbTitle);
			this.TopPanel.Controls.Add(this.TopPanelPictureRight);
			this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1024, 60);
			this.TopPanelLeftLogo.Dock = System.Windows.Forms.DockStyle.Left;
			this.TopPanelLeftLogo.Name = "TopPanelLeftLogo";
			this.TopPanelLeftLogo.Size = new System.Drawing.Size(200, 60);
			this.TopPanelLeftLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.TopPanelPictureRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.TopPanelPictureRight.Name = "TopPanelPictureRight";
			this.TopPanelPictureRight.Size = new System.Drawing.Size(200, 60);
			this.TopPanelPictureRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Text = "Editor de copias";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.Gray;
			this.pnlHorizontalLineTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
			this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1024, 1);
			// 
			// tabEditMode: the three edit modes; the tabs are switched by the buttons, not shown
			// 
			this.tabEditMode.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabEditMode.Controls.Add(this.ultraTabPageControl1);
			this.tabEditMode.Controls.Add(this.ultraTabPageControl2);
			this.tabEditMode.Controls.Add(this.ultraTabPageControl3);
			this.tabEditMode.Dock = System.Windows.Forms.DockStyle.Right;
			this.tabEditMode.Name = "tabEditMode";
			this.tabEditMode.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabEditMode.Size = new System.Drawing.Size(280, 600);
			this.tabEditMode.TabIndex = 1;
			UltraTab ultraTab1 = new UltraTab();
			UltraTab ultraTab2 = new UltraTab();
			UltraTab ultraTab3 = new UltraTab();
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Edición";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Ajuste manual";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Recorte manual";
			this.tabEditMode.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3 });
			this.tabEditMode.SelectedTabChanged += new SelectedTabChangedEventHandler(this.tabEditMode_SelectedTabChanged);
			// 
			// ultraTabPageControl1: edition
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Controls.Add(this.cmdAjusteAutomatico);
			this.ultraGroupBox3.Controls.Add(this.cmdRedEyes);
			this.ultraGroupBox3.Controls.Add(this.cmdSepia);
			this.ultraGroupBox3.Controls.Add(this.cmdBlancoNegro);
			this.ultraGroupBox3.Controls.Add(this.cmdRotate);
			this.ultraGroupBox3.Controls.Add(this.cmdAjusteManual);
			this.ultraGroupBox3.Controls.Add(this.cmdRecorteManual);
			this.ultraGroupBox3.Controls.Add(this.cmdEncajar);
			this.ultraGroupBox3.Controls.Add(this.cmdRecortar);
			this.ultraGroupBox3.Controls.Add(this.cmdImagenOriginal);
			this.flmFlowEditButtons.ContainerControl = this.ultraGroupBox3;
			EditButton(this.cmdAjusteAutomatico, "cmdAjusteAutomatico", "Ajuste automático", new EventHandler(this.cmdAjusteAutomatico_Click));
			EditButton(this.cmdRedEyes, "cmdRedEyes", "Ojos rojos", new EventHandler(this.cmdRedEyes_Click));
			EditButton(this.cmdSepia, "cmdSepia", "Sepia", new EventHandler(this.cmdSepia_Click));
			EditButton(this.cmdBlancoNegro, "cmdBlancoNegro", "Blanco y negro", new EventHandler(this.cmdBlancoNegro_Click));
			EditButton(this.cmdRotate, "cmdRotate", "Rotar", new EventHandler(this.cmdRotar_Click));
			EditButton(this.cmdAjusteManual, "cmdAjusteManual", "Ajuste manual", new EventHandler(this.cmdAjusteManual_Click));
			EditButton(this.cmdRecorteManual, "cmdRecorteManual", "Recorte manual", new EventHandler(this.cmdRecorteManual_Click));
			EditButton(this.cmdEncajar, "cmdEncajar", "Encajar", new EventHandler(this.cmdEncajar_Click));
			EditButton(this.cmdRecortar, "cmdRecortar", "Recortar", new EventHandler(this.cmdRecortar_Click));
			EditButton(this.cmdImagenOriginal, "cmdImagenOriginal", "Imagen original", new EventHandler(this.cmdImagenOriginal_Click));
			// 
			// ultraTabPageControl2: manual adjust
			// 
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Controls.Add(this.cmdIntensidad);
			this.ultraGroupBox1.Controls.Add(this.cmdContraste);
			this.ultraGroupBox1.Controls.Add(this.cmdBrillo);
			this.ultraGroupBox1.Controls.Add(this.cmdDesenfocar);
			this.ultraGroupBox1.Controls.Add(this.cmdEnfocar);
			AdjustEditor(this.cmdEnfocar, "cmdEnfocar", "Enfocar", 0, 100);
			AdjustEditor(this.cmdDesenfocar, "cmdDesenfocar", "Desenfocar", 0, 100);
			AdjustEditor(this.cmdBrillo, "cmdBrillo", "Brillo", -100, 100);
			AdjustEditor(this.cmdContraste, "cmdContraste", "Contraste", -100, 100);
			AdjustEditor(this.cmdIntensidad, "cmdIntensidad", "Intensidad", -100, 100);
			// 
			// ultraTabPageControl3: manual crop
			// 
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Controls.Add(this.panelEx4);
			this.ultraGroupBox2.Controls.Add(this.btnRotateCrop);
			this.ultraGroupBox2.Controls.Add(this.cmdRecortarManual);
			this.ultraGroupBox2.Controls.Add(this.cmdEncajarManual);
			EditButton(this.cmdEncajarManual, "cmdEncajarManual", "Encajar", new EventHandler(this.cmdEncajar_Click));
			this.cmdEncajarManual.Location = new System.Drawing.Point(20, 20);
			EditButton(this.cmdRecortarManual, "cmdRecortarManual", "Recortar", new EventHandler(this.cmdRecortar_Click));
			this.cmdRecortarManual.Location = new System.Drawing.Point(20, 70);
			EditButton(this.btnRotateCrop, "btnRotateCrop", "Girar recorte", new EventHandler(this.OnButtonRotateCrop_Click));
			this.btnRotateCrop.Location = new System.Drawing.Point(20, 120);
			this.panelEx4.Location = new System.Drawing.Point(20, 180);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(240, 150);
			this.panelEx4.Controls.Add(this.btnMoveUp);
			this.panelEx4.Controls.Add(this.btnMoveDown);
			this.panelEx4.Controls.Add(this.btnMoveLeft);
			this.panelEx4.Controls.Add(this.btnMoveRight);
			this.panelEx4.Controls.Add(this.btnZoomMore);
			this.panelEx4.Controls.Add(this.btnZoomLess);
			CropButton(this.btnMoveUp, "btnMoveUp", "▲", new System.Drawing.Point(50, 0), new EventHandler(this.btnMoveUp_Click), new MouseEventHandler(this.OnButtonOffsetCropDown), new MouseEventHandler(this.OnButtonOffsetCropUp));
			CropButton(this.btnMoveLeft, "btnMoveLeft", "◄", new System.Drawing.Point(0, 50), new EventHandler(this.btnMoveLeft_Click), new MouseEventHandler(this.OnButtonOffsetCropDown), new MouseEventHandler(this.OnButtonOffsetCropUp));
			CropButton(this.btnMoveRight, "btnMoveRight", "►", new System.Drawing.Point(100, 50), new EventHandler(this.btnMoveRight_Click), new MouseEventHandler(this.OnButtonOffsetCropDown), new MouseEventHandler(this.OnButtonOffsetCropUp));
			CropButton(this.btnMoveDown, "btnMoveDown", "▼", new System.Drawing.Point(50, 100), new EventHandler(this.btnMoveDown_Click), new MouseEventHandler(this.OnButtonOffsetCropDown), new MouseEventHandler(this.OnButtonOffsetCropUp));
			CropButton(this.btnZoomMore, "btnZoomMore", "+", new System.Drawing.Point(170, 0), new EventHandler(this.btnZoomMore_Click), new MouseEventHandler(this.OnButtonResizeCropDown), new MouseEventHandler(this.OnButtonResizeCropUp));
			CropButton(this.btnZoomLess, "btnZoomLess", "-", new System.Drawing.Point(170, 100), new EventHandler(this.btnZoomLess_Click), new MouseEventHandler(this.OnButtonResizeCropDown), new MouseEventHandler(this.OnButtonResizeCropUp));
			// 
			// MainBackPanel: the photo, its name, copies and navigation
			// 
			this.MainBackPanel.Controls.Add(this.ctrlImageView);
			this.MainBackPanel.Controls.Add(this.lbImageName);
			this.MainBackPanel.Controls.Add(this.panelEx1);
			this.MainBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainBackPanel.Name = "MainBackPanel";
			this.ctrlImageView.BackColor = System.Drawing.Color.White;
			this.ctrlImageView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlImageView.LoadingText = "Loading ...";
			this.ctrlImageView.LoadingTextColor = System.Drawing.Color.White;
			this.ctrlImageView.Name = "ctrlImageView";
			this.ctrlImageView.PaperAdjust = "BESTFIT";
			this.ctrlImageView.TabIndex = 0;
			this.ctrlImageView.DoubleClick += new System.EventHandler(this.ctrlImageView_DoubleClick);
			this.ctrlImageView.SizeChanged += new System.EventHandler(this.ctrlImageView_SizeChanged);
			this.ctrlImageView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
			this.lbImageName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbImageName.Name = "lbImageName";
			this.lbImageName.Size = new System.Drawing.Size(700, 24);
			this.lbImageName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(700, 50);
			this.panelEx1.Controls.Add(this.lbCopies);
			this.panelEx1.Controls.Add(this.cmdMenos);
			this.panelEx1.Controls.Add(this.numCopias);
			this.panelEx1.Controls.Add(this.cmdMas);
			this.panelEx1.Controls.Add(this.lbImages);
			this.panelEx1.Controls.Add(this.cmdPrev);
			this.panelEx1.Controls.Add(this.lbImageQuantity);
			this.panelEx1.Controls.Add(this.cmdNext);
			this.panelEx1.Controls.Add(this.cmdCerrar);
			this.panelEx1.Controls.Add(this.cmdGuardar);
			this.panelEx1.Controls.Add(this.cmdVolver);
			this.lbCopies.Location = new System.Drawing.Point(10, 14);
			this.lbCopies.Name = "lbCopies";
			this.lbCopies.Size = new System.Drawing.Size(60, 20);
			this.lbCopies.Text = "Copias";
			CropButton(this.cmdMenos, "cmdMenos", "-", new System.Drawing.Point(72, 10), new EventHandler(this.cmdMenos_Click), null, null);
			this.numCopias.Location = new System.Drawing.Point(110, 12);
			this.numCopias.MaxValue = 999;
			this.numCopias.MinValue = 0;
			this.numCopias.Name = "numCopias";
			this.numCopias.Size = new System.Drawing.Size(50, 22);
			CropButton(this.cmdMas, "cmdMas", "+", new System.Drawing.Point(164, 10), new EventHandler(this.cmdMas_Click), null, null);
			this.lbImages.Location = new System.Drawing.Point(220, 14);
			this.lbImages.Name = "lbImages";
			this.lbImages.Size = new System.Drawing.Size(60, 20);
			this.lbImages.Text = "Imagen";
			CropButton(this.cmdPrev, "cmdPrev", "◄", new System.Drawing.Point(282, 10), new EventHandler(this.cmdPrev_Click), null, null);
			this.lbImageQuantity.Location = new System.Drawing.Point(320, 14);
			this.lbImageQuantity.Name = "lbImageQuantity";
			this.lbImageQuantity.Size = new System.Drawing.Size(60, 20);
			this.lbImageQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			CropButton(this.cmdNext, "cmdNext", "►", new System.Drawing.Point(384, 10), new EventHandler(this.cmdNext_Click), null, null);
			EditButton(this.cmdCerrar, "cmdCerrar", "Volver", new EventHandler(this.cmdCerrar_Click));
			this.cmdCerrar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCerrar.Location = new System.Drawing.Point(540, 6);
			EditButton(this.cmdVolver, "cmdVolver", "Volver sin guardar", new EventHandler(this.cmdVolver_Click));
			this.cmdVolver.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdVolver.Location = new System.Drawing.Point(380, 6);
			EditButton(this.cmdGuardar, "cmdGuardar", "Guardar cambios", new EventHandler(this.cmdGuardar_Click));
			this.cmdGuardar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdGuardar.Location = new System.Drawing.Point(540, 6);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 600);
			this.pnlHorizontalLineLeft.BackColor = System.Drawing.Color.Gray;
			this.pnlHorizontalLineLeft.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlHorizontalLineLeft.Name = "pnlHorizontalLineLeft";
			this.pnlHorizontalLineLeft.Size = new System.Drawing.Size(1, 600);
			// 
			// iDeskPrintEditorMainViewControl
			// 
			this.Controls.Add(this.MainBackPanel);
			this.Controls.Add(this.pnlHorizontalLineLeft);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabEditMode);
			this.Controls.Add(this.pnlHorizontalLineTop);
			this.Controls.Add(this.TopPanel);
			this.Name = "iDeskPrintEditorMainViewControl";
			this.Size = new System.Drawing.Size(1024, 700);
			this.Load += new System.EventHandler(this.OnControlLoad);
			this.TopPanel.ResumeLayout(false);
			this.MainBackPanel.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.tabEditMode.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A button of the edit modes, 240 x 40, with its text and click handler.
		/// </summary>
		private static void EditButton(ButtonIDeskNew button, string name, string text, EventHandler click)
		{
			button.Name = name;
			button.Text = text;
			button.Size = new System.Drawing.Size(240, 40);
			button.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
			button.Click += click;
		}

		/// <summary>
		/// A slider of the manual adjust, from min to max and at 0.
		/// </summary>
		private static void AdjustEditor(NumericEditor editor, string name, string title, int min, int max)
		{
			editor.Name = name;
			editor.Title = title;
			editor.MinValue = min;
			editor.MaxValue = max;
			editor.Dock = System.Windows.Forms.DockStyle.Top;
			editor.Size = new System.Drawing.Size(260, 60);
		}

		/// <summary>
		/// A small square button; the ones that move or size the crop speed up while held down.
		/// </summary>
		private static void CropButton(UltraButton button, string name, string text, System.Drawing.Point location, EventHandler click, MouseEventHandler down, MouseEventHandler up)
		{
			button.Name = name;
			button.Text = text;
			button.Location = location;
			button.Size = new System.Drawing.Size(34, 28);
			button.Click += click;
			if (down != null)
			{
				button.MouseDown += down;
				button.MouseUp += up;
			}
		}
		#endregion
	}
}
