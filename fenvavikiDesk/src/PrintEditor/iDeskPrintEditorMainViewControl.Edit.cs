/*
 * Edit-mode handlers of the print editor control: they keep an image editor's command list in step
 * with the sliders, move and resize the crop rectangle, render the current element and track
 * whether it has unsaved edits. UpdateElement builds a fresh editor from the element's original
 * file, copies its commands into the initialEditCommands baseline and renders through
 * ProcessImage. Slider handlers change the editor's commands and render again, HasChanges compares
 * the live list with the baseline, and SaveImage writes the list back to the element. Crop buttons
 * share the isrepeating and repeatcount fields, which mouse-down and mouse-up reset, so a held
 * button moves in growing steps.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Leadtools;
using fenvavik.utils.Image;
using fenvavik.utils.Image.ImageEdit;
using fenvavik.CommonControls;
using fenvavik.ProductModel.Products;
using Infragistics.Win.Misc;

namespace fenvavik.iDesk
{
	public partial class iDeskPrintEditorMainViewControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Keeps at most one intensity ManualAdjust in the editor and never stores a zero adjust.
		/// For example, moving the slider from 0 to 15 adds a command, from 15 to 20 changes that
		/// command's Value in place, and back to 0 removes it; a value equal to the stored one
		/// changes nothing and skips the costly render.
		/// </summary>
		private void cmdIntensidad_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.imageEditor == null)
				return;

			bool hasChanged = false;

			ManualAdjust ma = this.imageEditor.FindManualAdjust_IntensidadCommand();
			if (ma != null)
			{
				if (this.cmdIntensidad.Value == 0)
				{
					this.imageEditor.EditCommands.Remove(ma);
					hasChanged = true;
				}
				else
				{
					if (ma.Value != this.cmdIntensidad.Value)
					{
						ma.Value = this.cmdIntensidad.Value;
						hasChanged = true;
					}
				}
			}
			else
			{
				if (this.cmdIntensidad.Value != 0)
				{
					this.imageEditor.addManualAdjust(this.cmdIntensidad.Value, ManualAdjust.ManualCommand.Intensidad);
					hasChanged = true;
				}
			}

			if (hasChanged)
			{
				// The edit tab page stays disabled while ProcessImage renders, so the sliders on
				// it take no input until the new image is shown.
				this.tabEditMode.Tabs[1].TabPage.Enabled = false;
				this.ProcessImage();
				this.tabEditMode.Tabs[1].TabPage.Enabled = true;
			}
		}

		#region Edicion: MOVER/ENCAJAR/RECORTAR
		
		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			// Negative Y moves the crop rectangle up; the step size comes from GetOffset, which
			// grows while the button is held.
			this.ctrlImageView.CropRectangleOffsetY(-this.GetOffset());
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleOffsetY(this.GetOffset());
		}

		private void btnMoveLeft_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleOffsetX(-1 * this.GetOffset());
		}

		private void btnMoveRight_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleOffsetX(this.GetOffset());
		}

		private void btnZoomMore_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleResize(this.GetResize());
		}

		private void btnZoomLess_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleResize(-1 * this.GetResize());
		}

		private void OnButtonRotateCrop_Click(object sender, System.EventArgs e)
		{
			this.ctrlImageView.CropRectangleRotate();
		}

        
        /// <summary>
        /// Mouse-down sets the repeat state, and every GetOffset or GetResize call after it adds to
        /// repeatcount; the move and zoom buttons share this counter.
        /// </summary>
        private void OnButtonOffsetCropDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isrepeating = true;
			this.repeatcount = 0;
		}

		/// <summary>
		/// Resetting on release makes the next press start again with one-unit steps.
		/// </summary>
		private void OnButtonOffsetCropUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isrepeating = false;
			this.repeatcount = 0;
		}


		private void OnButtonResizeCropDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isrepeating = true;
			this.repeatcount = 0;
		}

		private void OnButtonResizeCropUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isrepeating = false;
			this.repeatcount = 0;
		}

		#endregion

		#region Funciones relacionadas con acciones de usuario

		private void UpdateElement()
		{
			// A new editor is built from the element's original file, so commands always replay on
			// unedited pixels and are never stacked on an earlier render.
			this.imageEditor = new EditImageProcess(this.element.idi.OriginalFilePath, AdvancedColor);

			if (this.initialEditCommands != null)
				this.initialEditCommands.Clear();

			this.initialEditCommands = new ArrayList();

			if (this.element.EditCommands != null)
			{
				// ManualAdjust entries are copied because cmdIntensidad_ValueChanged changes Value
				// on the live object; a shared reference would change the baseline too, and
				// HasChanges would then see no difference.
				foreach (EditCommand ec in this.element.EditCommands)
					this.initialEditCommands.Add(ec is ManualAdjust ? new ManualAdjust(((ManualAdjust)ec).Value, ((ManualAdjust)ec).Comando) : ec);

				this.imageEditor.AddCommands(this.element.EditCommands);
			}

			// Each getter result is cast to int for the slider. If cmdIntensidad's ValueChanged
			// handler is attached, setting it here finds a value equal to the loaded command and
			// changes nothing.
			this.cmdEnfocar.Value = (int)this.imageEditor.GetEnfocarCommandValue();
			this.cmdDesenfocar.Value = (int)this.imageEditor.GetDesenfocarCommandValue();
			this.cmdBrillo.Value = (int)this.imageEditor.GetBrightnessCommandValue();
			this.cmdContraste.Value = (int)this.imageEditor.GetContrastCommandValue();
			this.cmdIntensidad.Value = (int)this.imageEditor.GetIntensidadCommandValue();
		
			// Procesa la imagen
			this.ProcessImage();

			// Solo añade el CropRectangle si la pestaña está marcada
			if (this.tabEditMode.SelectedTab == this.tabEditMode.Tabs[2])
				this.ctrlImageView.AddCropRectangle();
		}

		/// <summary>
		/// Marks the active mode with a white-to-silver gradient: "FILL" highlights cmdRecortar,
		/// and any other PaperAdjust value, including null, highlights cmdEncajar; the other button
		/// goes transparent.
		/// </summary>
		private void SetAdjustButtonsColors()
		{
			//Lógica de color para los botones
			if (ctrlImageView.PaperAdjust == "FILL")
			{
				this.cmdRecortar.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
				this.cmdRecortar.Appearance.BackColor2 = System.Drawing.Color.Silver;
				this.cmdRecortar.HotTrackAppearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
				this.cmdRecortar.HotTrackAppearance.BackColor2 = System.Drawing.Color.Silver;
				this.cmdEncajar.Appearance.BackColor = System.Drawing.Color.Transparent;
				this.cmdEncajar.Appearance.BackColor2 = System.Drawing.Color.Transparent;
				this.cmdEncajar.HotTrackAppearance.BackColor = System.Drawing.Color.Transparent;
				this.cmdEncajar.HotTrackAppearance.BackColor2 = System.Drawing.Color.Transparent;

				
			}
            else
            {
                this.cmdRecortar.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.cmdRecortar.Appearance.BackColor2 = System.Drawing.Color.Transparent;
                this.cmdRecortar.HotTrackAppearance.BackColor = System.Drawing.Color.Transparent;
                this.cmdRecortar.HotTrackAppearance.BackColor2 = System.Drawing.Color.Transparent;
                this.cmdEncajar.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                this.cmdEncajar.Appearance.BackColor2 = System.Drawing.Color.Silver;
                this.cmdEncajar.HotTrackAppearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                this.cmdEncajar.HotTrackAppearance.BackColor2 = System.Drawing.Color.Silver;
            }


		}

		/// <summary>
		/// The active mode's button shows its Active image in both states and a default cursor. The
		/// other one shows Out/Over images and a hand cursor to show it can be clicked. The string
		/// compare is case-sensitive.
		/// </summary>
		private void SetAdjustButtonsImages()
		{
			if (ctrlImageView.PaperAdjust == "FILL")
			{
				this.cmdRecortar.Appearance.Image = iDeskPrint.Resources.ResourceManager.Recortar_Active;
				this.cmdRecortar.HotTrackAppearance.Image = iDeskPrint.Resources.ResourceManager.Recortar_Active;
				this.cmdRecortar.Cursor = System.Windows.Forms.Cursors.Default;
			}
            else
            {
                this.cmdRecortar.Appearance.Image = iDeskPrint.Resources.ResourceManager.Recortar_Out;
                this.cmdRecortar.HotTrackAppearance.Image = iDeskPrint.Resources.ResourceManager.Recortar_Over;
                this.cmdRecortar.Cursor = System.Windows.Forms.Cursors.Hand;
            }


			if (ctrlImageView.PaperAdjust != "FILL") 
            {
                this.cmdEncajar.Appearance.Image = iDeskPrint.Resources.ResourceManager.Encajar_Active;
                this.cmdEncajar.HotTrackAppearance.Image = iDeskPrint.Resources.ResourceManager.Encajar_Active;
                this.cmdEncajar.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                this.cmdEncajar.Appearance.Image = iDeskPrint.Resources.ResourceManager.Encajar_Out;
                this.cmdEncajar.HotTrackAppearance.Image = iDeskPrint.Resources.ResourceManager.Encajar_Over;
                this.cmdEncajar.Cursor = System.Windows.Forms.Cursors.Hand;
            }
		}

        /// <summary>
        /// Tabs 1 and 2 hide all four fit/fill buttons. On any other tab, fit and fill show when
        /// the config forces them, or when the image size allows fit/fill and manual adjust is
        /// allowed. The manual variants are hidden in every branch.
        /// </summary>
        private void ShowHideAdjustButtons()
        {
            // ENCAJAR y RECORTAR se ocultan cuando GetCanFillFit()==false segun flag allowUserManualAdjust
            if (this.tabEditMode.SelectedTab == this.tabEditMode.Tabs[2])
            {
                this.cmdEncajar.Visible = false;
                this.cmdRecortar.Visible = false;
                this.cmdEncajarManual.Visible = false;
                this.cmdRecortarManual.Visible = false;
            }
			else if (this.tabEditMode.SelectedTab == this.tabEditMode.Tabs[1])
			{
				this.cmdEncajar.Visible = false;
				this.cmdRecortar.Visible = false;
				this.cmdEncajarManual.Visible = false;
				this.cmdRecortarManual.Visible = false;
			}
            else
            {
                bool bCanFillFit = false;
                if (element != null && element.idi != null)
                    bCanFillFit = ctrlImageView.GetCanFillFit(element.idi.Width, element.idi.Height);

                if (softwareConfig.IDesk.PrintsEditor.FitFillAlwaysVisible)
                {
                    this.cmdEncajar.Visible = true;
                    this.cmdRecortar.Visible = true;

                }
                else
                {
                    this.cmdEncajar.Visible = bCanFillFit && allowUserManualAdjust;
                    this.cmdRecortar.Visible = bCanFillFit && allowUserManualAdjust;

                }
                // oculta los nuevos botones para el recorte manual
                this.cmdEncajarManual.Visible = false;
				this.cmdRecortarManual.Visible = false;
			}


            // Checks if PhotoEditionSettings model is avaible, else show all buttons (previous behavior)
            if (PhotoEditionSettingsAvailable)
            {
                // "sepia" solo si está habilitada la opción
                this.cmdSepia.Visible = this.softwareConfig.IDesk.PhotoEdition.EnableSepia;

                // Se ocultan los botones en modo VIESUS y se muestran en los demás modos
                this.cmdAjusteAutomatico.Visible = !softwareConfig.IDesk.PhotoEdition.EnableViesusMode;
                this.cmdAjusteManual.Visible = !softwareConfig.IDesk.PhotoEdition.EnableViesusMode;


            }
            else
            {
                this.cmdSepia.Visible = true;
                this.cmdAjusteAutomatico.Visible = true;
                this.cmdAjusteManual.Visible = true;
            }
        }

		/// <summary>
		/// Creates the codec-backed loader once, using the Data\Codecs folder next to the running
		/// assembly. A failure leaves the field null, so the next call tries again; the result
		/// tells callers whether it can be used.
		/// </summary>
		private bool LoadImageProcessing()
		{
            if (this.imageProcessing == null)
            {
				try
				{
					string executedAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
					this.imageProcessing = new utils.Image.ImageProcessing(Path.Combine(executedAssemblyDir, @"Data\Codecs"));
				}
				catch
				{
					this.imageProcessing = null;
				}
			}

            return (this.imageProcessing != null);
		}
		/// <summary>
		/// Renders the element by replaying the editor's commands, then applies the paper, margin,
		/// cut-pattern and DPI settings from config and product. It finishes by refreshing the
		/// fit/fill buttons and the prev/next navigation state.
		/// </summary>
		private void ProcessImage()
        {
            if (SepiaSettingAvailable)
                ctrlImageView.CropZoomFactor = this.softwareConfig.IDesk.PhotoEdition.CropZoomFactor;

            System.Drawing.Bitmap editedImage = null;

			// The loading overlay is pushed and painted with Update() before ExecuteCommands, so
			// it is visible during the slow command run.
			ctrlImageView.LoadingActivated = true;
			ctrlImageView.LoadingText = this.LITERAL_LOADINGIMAGE;
			ctrlImageView.LoadingTextColor = System.Drawing.Color.DarkGray;
			ctrlImageView.LoadingBackColor = System.Drawing.Color.Silver;
			ctrlImageView.UpdateProperties();
			ctrlImageView.Update();

			// ExecuteCommands can return an image, fill editedImage through the ref, or both. A
			// null return falls back to loading the original file, first through the codec loader
			// and otherwise through GDI+.
			ctrlImageView.Image = this.imageEditor.ExecuteCommands(ref editedImage);

            if (ctrlImageView.Image == null)
			{
				if (this.LoadImageProcessing() == true)
				{
					ctrlImageView.Image = this.imageProcessing.LoadImage(this.element.idi.OriginalFilePath);
				}
				else
				{
					ctrlImageView.Image = new Leadtools.RasterImage(System.Drawing.Image.FromFile(this.element.idi.OriginalFilePath));
				}
			}

			// A bitmap from ExecuteCommands replaces any image set above; it is disposed once it
			// has been wrapped in a RasterImage.
			if (editedImage != null)
			{
				ctrlImageView.Image = new Leadtools.RasterImage(editedImage);

                editedImage.Dispose();
			}

			ctrlImageView.PaperSize = new System.Drawing.SizeF((float)this.element.producto.Width, (float)this.element.producto.Height);
			ctrlImageView.LoadingActivated = false;

			ctrlImageView.PaperBorderColor = this.softwareConfig.IDesk.PrintsEditor.GetColorPaperLine();
			ctrlImageView.PaperBorderShadowColor = this.softwareConfig.IDesk.PrintsEditor.GetColorPaperShadow();
			ctrlImageView.PaperBorderShadowWidth = (float)this.softwareConfig.IDesk.PrintsEditor.PaperShadowWidth;
			ctrlImageView.PaperBorderDashStyle = this.softwareConfig.IDesk.PrintsEditor.StylePaperLine;
			ctrlImageView.PaperBorderWidth = (float)this.softwareConfig.IDesk.PrintsEditor.PaperLineWidth;

			ctrlImageView.PatternColor = this.softwareConfig.IDesk.PrintsEditor.GetColorCutPattern();
			ctrlImageView.PatternAlpha = this.softwareConfig.IDesk.PrintsEditor.AlphaCutPattern;
			ctrlImageView.PatternHatchStyle = this.softwareConfig.IDesk.PrintsEditor.StyleCutPattern;
			ctrlImageView.DrawCutScissors = this.softwareConfig.IDesk.PrintsEditor.DrawCutScissors;
			ctrlImageView.WrapModeCutScissors = this.softwareConfig.IDesk.PrintsEditor.WrapModeCutScissors;
			ctrlImageView.ShowCutArea = this.softwareConfig.IDesk.PrintsEditor.ShowCutArea;

			ctrlImageView.PaperMarginPixels = this.softwareConfig.IDesk.PrintsEditor.MarginWidth;
			ctrlImageView.PaperMarginColor = this.softwareConfig.IDesk.PrintsEditor.GetColorMargin();

			ctrlImageView.FitFillTolerance = this.softwareConfig.IDesk.PrintsEditor.FitFillTolerance;

			// A missing or empty adjust mode is replaced by the default and written back to the
			// element, so later renders and saves keep it.
			if (this.element.ProdAdjust.PaperAdjust == null || this.element.ProdAdjust.PaperAdjust == "")
				this.element.ProdAdjust.PaperAdjust = this.DefaultPrintAdjustMode;

			ctrlImageView.PaperAdjust = this.element.ProdAdjust.PaperAdjust;

			ctrlImageView.PaperMarginWidth = this.element.producto.Border;
			// The margin is drawn only when the product border is non-zero.
			ctrlImageView.PaperMarginVisible = (this.element.producto.Border == 0) ? false : true;

			ctrlImageView.ErrDPI = this.element.producto.ErrDPI;
			ctrlImageView.MinDPI = this.element.producto.MinDPI;

			ctrlImageView.ActivatePaperRegion = true;

            ctrlImageView.UpdateProperties();
			ctrlImageView.Update();

			this.ShowHideAdjustButtons();
			this.SetAdjustButtonsColors();
			this.SetAdjustButtonsImages();

			// The position is 1-based, and 0 means no element. With IndexPosition 0 of 3 images
			// the position is 1: Next is enabled (2 <= 3) and Prev is disabled (0 > 0 is false);
			// at IndexPosition 2, Next is disabled (4 <= 3 is false).
			int indexImageElement = (this.element != null) ? this.element.IndexPosition + 1 : 0;

			this.cmdNext.Enabled = (indexImageElement + 1 <= this.numimagenes);
			this.cmdPrev.Enabled = (indexImageElement - 1 > 0);
		}

		private void UpdateImageInfo()
		{
			if (this.element != null)
			{
				this.lbImageName.Text = Path.GetFileName(this.element.idi.OriginalFilePath);
			}
			else
			{
				this.lbImageName.Text = "";
			}
		}

		/// <summary>
		/// Shows position over total, for example "2/5", or "0/5" when no element is loaded.
		/// </summary>
		private void UpdateImageTotal()
		{
			int indexImageElement = (this.element != null) ? this.element.IndexPosition + 1 : 0;

			this.lbImageQuantity.Text = string.Format("{0}/{1}", indexImageElement, this.numimagenes);
		}

		/// <summary>
		/// The element takes the editor's own command list. The baseline is refreshed, with copies
		/// of the adjusts that the sliders change in place, so that HasChanges is false right after
		/// saving.
		/// </summary>
		private void SaveImage()
		{
			// The element gets the editor's list object itself, so later edits to the editor also
			// reach the element.
			this.element.EditCommands = this.imageEditor.EditCommands;
			this.element.Copias = this.NumCopias;

			if (this.element.EditCommands != null)
			{
				this.initialEditCommands.Clear();
				foreach (EditCommand ec in this.element.EditCommands)
					this.initialEditCommands.Add(ec is ManualAdjust ? new ManualAdjust(((ManualAdjust)ec).Value, ((ManualAdjust)ec).Comando) : ec);
			}

			if (ctrlImageView.Image != null)
			{
                // The view image is cloned for the element's own preview control, and a thumbnail
                // is generated from it when the codec loader is available.
                IRasterImage original = ctrlImageView.Image.Clone();
				if (original != null)
				{
					string executedAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
					if (this.LoadImageProcessing() == true)
					{
						this.imageProcessing.GenerateThumbnail(original, this.element.ctrlImageView.Width, this.element.ctrlImageView.Height);
					}
					
					this.element.ctrlImageView.Image = original;
				}
			}
		}
				
		/// <summary>
		/// Writes the element only when HasChanges finds a difference from the baseline; the result
		/// is true in every case.
		/// </summary>
		private bool SaveCurrentPicture()
		{
			// Comprueba si hubo cambios sobre la entidad

			// Opción de guardar el trabajo actual
			if (this.HasChanges() == true)
			{
				this.SaveImage();
			}
			
			return true;
		}

		/// <summary>
		/// Commands are compared in order with IsSameCommand, so the same commands in a different
		/// order count as a change. A difference in count returns early, before any item is
		/// compared.
		/// </summary>
		private bool HasChanges()
		{
			ArrayList editcommands = this.imageEditor.EditCommands;

			if (editcommands == null && this.initialEditCommands != null)
				return true;

			if (editcommands != null && this.initialEditCommands == null)
				return true;
			
			if (this.initialEditCommands.Count != editcommands.Count)
				return true;

			for (int i=0;i<editcommands.Count;i++)
			{
				EditCommand ec1 = (EditCommand)editcommands[i];
				EditCommand ec2 = (EditCommand)initialEditCommands[i];

				if (ec1.IsSameCommand(ec2) == false)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Each call while the button is held adds to repeatcount, and the step grows with it:
		/// calls 1–4 step 1, 5–6 step 2, 7–8 step 4, 9–10 step 10, 11–15 step 12, and 16 and later
		/// step 20. Outside a hold the step is always 1.
		/// </summary>
		private int GetOffset()
		{
			int desp = 1;

			if (this.isrepeating == true)
			{
				this.repeatcount++;

				if (this.repeatcount > 15)
				{
					desp = 20;
				}
				else
					if (this.repeatcount > 15)
				{
					desp = 15;
				}
				else
					if (this.repeatcount > 10)
				{
					desp = 12;
				}
				else
					if (this.repeatcount > 8)
				{
					desp = 10;
				}
				else
					if (this.repeatcount > 6)
				{
					desp = 4;
				}
				else
					if (this.repeatcount > 4)
				{
					desp = 2;
				}
			}

			return desp;
		}

		/// <summary>
		/// Uses the same step table and shared counter as GetOffset, so a held zoom button speeds
		/// up in the same way; the sign for growing or shrinking is applied by the caller.
		/// </summary>
		private int GetResize()
		{
			int desp = 1;

			if (this.isrepeating == true)
			{
				this.repeatcount++;

				if (this.repeatcount > 15)
				{
					desp = 20;
				}
				else
					if (this.repeatcount > 15)
				{
					desp = 15;
				}
				else
					if (this.repeatcount > 10)
				{
					desp = 12;
				}
				else
					if (this.repeatcount > 8)
				{
					desp = 10;
				}
				else
					if (this.repeatcount > 6)
				{
					desp = 4;
				}
				else
					if (this.repeatcount > 4)
				{
					desp = 2;
				}
			}

			return desp;
		}

		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// The designer's components container is disposed only on an explicit Dispose call, not
		/// during finalization; the base class is disposed in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
