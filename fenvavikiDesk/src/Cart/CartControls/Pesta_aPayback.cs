/*
 * A WinForms tab that collects a card number suffix and an optional coupon code, then checks the
 * card number with a Luhn checksum. InitializeComponent builds the layout with every child inside
 * one gradient group box. Each public appearance property stores its value and pushes it at once
 * to the text boxes or labels through the Refresh methods. CheckData cleans the entry, puts the
 * prefix shown in lbFixedPaybackCardCode in front of it, runs IsCreditCardValid and marks the
 * outcome with ResetBlink or SetBlink plus lblResult; editing the card box calls ResetBlink, which
 * clears that marking.
 */
namespace fenvavik.iDesk.CartControls
{
    using fenvavik.CommonControls;
    using fenvavik.iDesk.Controls;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public class PestañaPayback : PestañaBaseNew
    {
        public fenvavik.CommonControls.InfoPanel infoPanel1;
        public System.Windows.Forms.Label lblResult;
        private Infragistics.Win.Misc.UltraGroupBox grpBoxGradient;
        public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnValidateCode;
        public System.Windows.Forms.TextBox tbxPaybackCardCode;
        public System.Windows.Forms.TextBox tbxPaybackCardCoupon;
        public Infragistics.Win.Misc.UltraLabel lbPaybackCardInfo;
        public Infragistics.Win.Misc.UltraLabel lbPaybackCardCode;
        public Infragistics.Win.Misc.UltraLabel lbFixedPaybackCardCode;
        public Infragistics.Win.Misc.UltraLabel lbPaybackCardCoupon;
        private System.Windows.Forms.ErrorProvider epErrorProvider;
        public Infragistics.Win.UltraWinEditors.UltraPictureBox pbPaybackImage;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing fields for the properties below; until a property is set, its Color field is
        /// Color.Empty and its Font field is null.
        /// </summary>
        private System.Drawing.Color blinkColor;
        private System.Drawing.Font labelFont;
        private System.Drawing.Color labelColor;
        private System.Drawing.Color blinkForeColor;
        private System.Drawing.Color textBoxBackColor;
        private System.Drawing.Color textBoxForeColor;
        private System.Drawing.Font textBoxFont;
        private System.Drawing.Color textBoxBorderColor;

        public PestañaPayback()
        {            
            // This must run before any property setter is used, because the setters write straight
            // to the child controls created here.
            InitializeComponent();         
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                // Only btnValidateCode is created with this container, so disposing it here
                // releases that button.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Images are loaded from resources by key through a ResourceManager bound to this type, so
        /// renaming a key or a control name breaks the lookup; SetChildIndex at the end puts the
        /// group box at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PestañaPayback));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.infoPanel1 = new fenvavik.CommonControls.InfoPanel();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnValidateCode = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.tbxPaybackCardCode = new System.Windows.Forms.TextBox();
            this.grpBoxGradient = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbPaybackCardInfo = new Infragistics.Win.Misc.UltraLabel();
            this.lbPaybackCardCode = new Infragistics.Win.Misc.UltraLabel();
            this.lbFixedPaybackCardCode = new Infragistics.Win.Misc.UltraLabel();
            this.lbPaybackCardCoupon = new Infragistics.Win.Misc.UltraLabel();
            this.pbPaybackImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tbxPaybackCardCoupon = new System.Windows.Forms.TextBox();
            this.epErrorProvider = new System.Windows.Forms.ErrorProvider();         
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxGradient)).BeginInit();
            this.grpBoxGradient.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel1
            // 
            this.infoPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPanel1.ContentColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(105)))));
            this.infoPanel1.ContentFont = new System.Drawing.Font("Arial", 8F);
            this.infoPanel1.ContentString = "";
            this.infoPanel1.HorizontalTextAlign = System.Drawing.StringAlignment.Near;
            this.infoPanel1.InfoBitmapOffsetX = 10;
            this.infoPanel1.InfoBitmapOffsetY = 10;
            this.infoPanel1.InfoImage = ((System.Drawing.Bitmap)(resources.GetObject("infoPanel1.InfoImage")));
            this.infoPanel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(105)))));
            this.infoPanel1.LineWidth = 1F;
            this.infoPanel1.Location = new System.Drawing.Point(14, 9);
            this.infoPanel1.Name = "infoPanel1";
            this.infoPanel1.Size = new System.Drawing.Size(762, 170);
            this.infoPanel1.StringsRectOffsetBottom = 5;
            this.infoPanel1.StringsRectOffsetLeft = 5;
            this.infoPanel1.StringsRectOffsetRight = 5;
            this.infoPanel1.StringsRectOffsetTop = 5;
            this.infoPanel1.TabIndex = 7;
            this.infoPanel1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(105)))));
            this.infoPanel1.TitleFont = new System.Drawing.Font("Arial", 8F);
            this.infoPanel1.TitleString = "";
            this.infoPanel1.VerticalTextAlign = System.Drawing.StringAlignment.Near;
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResult.BackColor = System.Drawing.Color.White;
            this.lblResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.ForeColor = System.Drawing.Color.Black;
            this.lblResult.Location = new System.Drawing.Point(418, 145);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(333, 24);
            this.lblResult.TabIndex = 20;
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnValidateCode
            // 
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));

            this.btnValidateCode.Appearance = appearance1;
            this.btnValidateCode.BackColor = System.Drawing.Color.White;
            this.btnValidateCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidateCode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.btnValidateCode.HotTrackAppearance = appearance2;
            this.btnValidateCode.HotTracking = true;
            this.btnValidateCode.Location = new System.Drawing.Point(567, 113);
            this.btnValidateCode.Name = "btnValidateCode";
            this.btnValidateCode.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnValidateCode.ShapeImage")));
            this.btnValidateCode.ShowOutline = false;
            this.btnValidateCode.Size = new System.Drawing.Size(184, 28);
            this.btnValidateCode.SupportThemes = false;
            this.btnValidateCode.TabIndex = 19;
            this.btnValidateCode.Text = "Validar";

            // 
            // tbxPaybackCardCode
            // 
            this.tbxPaybackCardCode.Location = new System.Drawing.Point(666, 30);
            this.tbxPaybackCardCode.MaxLength = 20;
            this.tbxPaybackCardCode.Name = "tbxPaybackCardCode";
            this.tbxPaybackCardCode.Size = new System.Drawing.Size(85, 20);
            this.tbxPaybackCardCode.TabIndex = 18;
            this.tbxPaybackCardCode.Text = "XXXXXXXXXX";
            this.tbxPaybackCardCode.TextChanged += new System.EventHandler(this.tbxPaybackCardCode_TextChanged);
            // 
            // grpBoxGradient
            // 
            this.grpBoxGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance5.BackColor2 = System.Drawing.Color.White;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grpBoxGradient.Appearance = appearance5;
            this.grpBoxGradient.BackColor = System.Drawing.Color.Gray;
            appearance6.BorderColor = System.Drawing.Color.Transparent;            
            this.grpBoxGradient.ContentAreaAppearance = appearance6;
            this.grpBoxGradient.Controls.Add(this.lblResult);
            this.grpBoxGradient.Controls.Add(this.lbPaybackCardInfo);
            this.grpBoxGradient.Controls.Add(this.lbPaybackCardCode);
            this.grpBoxGradient.Controls.Add(this.lbFixedPaybackCardCode);
            this.grpBoxGradient.Controls.Add(this.tbxPaybackCardCode);
            this.grpBoxGradient.Controls.Add(this.lbPaybackCardCoupon);
            this.grpBoxGradient.Controls.Add(this.pbPaybackImage);
            this.grpBoxGradient.Controls.Add(this.tbxPaybackCardCoupon);
            this.grpBoxGradient.Controls.Add(this.btnValidateCode);
            this.grpBoxGradient.Controls.Add(this.infoPanel1);
            this.grpBoxGradient.Location = new System.Drawing.Point(1, 34);
            this.grpBoxGradient.Name = "grpBoxGradient";
            this.grpBoxGradient.Size = new System.Drawing.Size(788, 186);
            this.grpBoxGradient.SupportThemes = false;
            this.grpBoxGradient.TabIndex = 19;
            // 
            // lbPaybackCardInfo
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbPaybackCardInfo.Appearance = appearance3;
            this.lbPaybackCardInfo.BackColor = System.Drawing.Color.White;
            this.lbPaybackCardInfo.Location = new System.Drawing.Point(418, 49);
            this.lbPaybackCardInfo.Name = "lbPaybackCardInfo";
            this.lbPaybackCardInfo.Size = new System.Drawing.Size(333, 21);
            this.lbPaybackCardInfo.TabIndex = 20;
            this.lbPaybackCardInfo.Text = "(bitte tragen Sie Ihre 10stellige Kartennummer";

            // 
            // lbPaybackCardCode
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbPaybackCardCode.Appearance = appearance4;
            this.lbPaybackCardCode.BackColor = System.Drawing.Color.White;
            this.lbPaybackCardCode.Location = new System.Drawing.Point(428, 29);
            this.lbPaybackCardCode.Name = "lbPaybackCardCode";
            this.lbPaybackCardCode.Size = new System.Drawing.Size(184, 21);
            this.lbPaybackCardCode.TabIndex = 20;
            this.lbPaybackCardCode.Text = "Payback Kartenummer:";
            // 
            // lbFixedPaybackCardCode
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbFixedPaybackCardCode.Appearance = appearance7;
            this.lbFixedPaybackCardCode.BackColor = System.Drawing.Color.White;
            this.lbFixedPaybackCardCode.Location = new System.Drawing.Point(613, 29);
            this.lbFixedPaybackCardCode.Name = "lbFixedPaybackCardCode";
            this.lbFixedPaybackCardCode.Size = new System.Drawing.Size(51, 21);
            this.lbFixedPaybackCardCode.TabIndex = 20;
            this.lbFixedPaybackCardCode.Text = "XXXXXX";
            // 
            // lbPaybackCardCoupon
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbPaybackCardCoupon.Appearance = appearance8;
            this.lbPaybackCardCoupon.BackColor = System.Drawing.Color.White;
            this.lbPaybackCardCoupon.Location = new System.Drawing.Point(418, 83);
            this.lbPaybackCardCoupon.Name = "lbPaybackCardCoupon";
            this.lbPaybackCardCoupon.Size = new System.Drawing.Size(244, 21);
            this.lbPaybackCardCoupon.TabIndex = 20;
            this.lbPaybackCardCoupon.Text = "Payback aktion code (wenn vorhanden):";
            // 
            // pbPaybackImage
            // 
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.pbPaybackImage.Appearance = appearance9;
            this.pbPaybackImage.BackColor = System.Drawing.Color.White;
            this.pbPaybackImage.BorderShadowColor = System.Drawing.Color.Silver;
            this.pbPaybackImage.FlatMode = true;
            this.pbPaybackImage.Image = ((object)(resources.GetObject("pbPaybackImage.Image")));
            this.pbPaybackImage.Location = new System.Drawing.Point(19, 17);
            this.pbPaybackImage.Name = "pbPaybackImage";
            this.pbPaybackImage.Size = new System.Drawing.Size(390, 154);
            this.pbPaybackImage.TabIndex = 21;
            // 
            // tbxPaybackCardCoupon
            // 
            this.tbxPaybackCardCoupon.Location = new System.Drawing.Point(666, 83);
            this.tbxPaybackCardCoupon.MaxLength = 20;
            this.tbxPaybackCardCoupon.Name = "tbxPaybackCardCoupon";
            this.tbxPaybackCardCoupon.Size = new System.Drawing.Size(85, 20);
            this.tbxPaybackCardCoupon.TabIndex = 18;
            this.tbxPaybackCardCoupon.Text = "XXXXXXXXXX";
            // 
            // epErrorProvider
            // 
            this.epErrorProvider.ContainerControl = this;
            // 
            // PestañaPayback
            //             
            this.BackColor = System.Drawing.SystemColors.Control;            
            this.Controls.Add(this.grpBoxGradient);
            this.Name = "PestañaPayback";
            this.Size = new System.Drawing.Size(790, 221);
            this.Controls.SetChildIndex(this.grpBoxGradient, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxGradient)).EndInit();
            this.grpBoxGradient.ResumeLayout(false);
            this.ResumeLayout(false);            
        }
          
        /// <summary>
        /// An empty entry returns true, so the card number is optional; righttext or wrongtext ends
        /// up in lblResult.
        /// </summary>
        public bool CheckData( string righttext, string wrongtext  )
        {  
            // Si no hay dato no se comprueba            
            tbxPaybackCardCode.Text = tbxPaybackCardCode.Text.Trim();
            // Interior spaces are removed so a grouped entry such as "12 34" is checked as "1234";
            // each assignment that changes Text fires TextChanged and so ResetBlink.
            tbxPaybackCardCode.Text = tbxPaybackCardCode.Text.Replace(" ", "" ); 
            if ( tbxPaybackCardCode.Text == string.Empty )
            {
                ResetBlink();
                this.lblResult.ForeColor = System.Drawing.Color.Black;
                this.lblResult.Text = "";
                this.lblResult.Visible = true;
                return true;                
            }   
            
            // Se comprueba el valor
            bool result = IsCreditCardValid( this.lbFixedPaybackCardCode.Text.Trim() + this.tbxPaybackCardCode.Text );
            
            // The checked string is the trimmed fixed prefix followed by the entry; for example, a
            // 6-digit prefix plus a 10-digit entry gives 16 digits, inside the accepted 13 to 16.
            if (result)
            {
                // ResetBlink empties lblResult, so the result text must be written after it.
                ResetBlink(); 
                this.lblResult.ForeColor = System.Drawing.Color.Black;
                this.lblResult.Text = righttext;
                this.lblResult.Visible = true;
            }
            else
            {                        
                // The error text goes both to the ErrorProvider tooltip and to lblResult, shown in
                // red.
                SetBlink(wrongtext);
                this.lblResult.ForeColor = System.Drawing.Color.Red; 
                this.lblResult.Text = wrongtext;
                this.lblResult.Visible = true;
            }
            return result;
        }
       
        /// <summary>
        /// Only the card-number box is restored to TextBoxBackColor and TextBoxForeColor; passing
        /// an empty string to SetError removes the error icon.
        /// </summary>
        public void ResetBlink()
        {
            tbxPaybackCardCode.BackColor = this.TextBoxBackColor;
            tbxPaybackCardCode.ForeColor = this.TextBoxForeColor; 
            epErrorProvider.SetError( tbxPaybackCardCode, "");
            this.lblResult.Text = "";
        }

        /// <summary>
        /// Leaves lblResult untouched; the colors stay until ResetBlink runs, which the next edit
        /// of the box triggers.
        /// </summary>
        public void SetBlink(string errortext)
        {            
            tbxPaybackCardCode.BackColor = this.BlinkColor;   
            tbxPaybackCardCode.ForeColor = this.BlinkForeColor; 
            epErrorProvider.SetError( tbxPaybackCardCode, errortext);
        }

        #region Propiedades
       
        /// <summary>
        /// Read only by SetBlink, so a change shows at the next failed check rather than at once.
        /// </summary>
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de error")]            
        public System.Drawing.Color BlinkColor
        {
            get { return blinkColor; }
            set { blinkColor = value; }
        }  
       
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Fuente de las etiquetas")]        
        public System.Drawing.Font LabelFont
        {
            get
            {
                return labelFont;
            }
            // Applied to all five labels, including lblResult.
            set
            {
               
                labelFont = value;
                RefreshLabelFont();
            }
        }

        /// <summary>
        /// lblResult is left out here; CheckData sets its color to black or red.
        /// </summary>
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de letra de las etiquetas")]    
        public System.Drawing.Color LabelColor
        {
            get
            {                
                return labelColor;
            }
            set
            {
                labelColor = value;
                RefreshLabelForeColor();
            }
        } 

        /// <summary>
        /// Like BlinkColor, this is used only by SetBlink.
        /// </summary>
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de letra del error")]          
        public System.Drawing.Color BlinkForeColor
        {
            get
            {                
                return blinkForeColor;
            }
            set
            {
                blinkForeColor = value;
            }
        }

        /// <summary>
        /// Applied to both text boxes, and it is the color ResetBlink restores on the card box.
        /// </summary>
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de fondo de los textboxes")]          
        public System.Drawing.Color TextBoxBackColor
        {
            get
            {                
                return textBoxBackColor;
            }
            set
            {
                textBoxBackColor = value;
                RefreshTextBoxesBackColor();
            }
        }
        
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de letra de los textboxes")]  
        public System.Drawing.Color TextBoxForeColor
        {
            get
            {
                
                return textBoxForeColor;
            }
            set
            {
                textBoxForeColor = value;
                RefreshTextBoxesForeColor();
            }
        }
          
        /// <summary>
        /// Applied to both text boxes.
        /// </summary>
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Fuente de letra de los textboxe")]  
        public System.Drawing.Font TextBoxFont
        {
            get
            {

                return textBoxFont;
            }
            set
            {
                textBoxFont = value;
                RefreshTextBoxesFont();
            }
        }
                
        [Bindable(true), 
        Category("Datos"), 
        Browsable(true), 
        Description("Color de border")]  
        public System.Drawing.Color TextBoxBorderColor
        {
            get
            {
                return textBoxBorderColor;
            }
            set
            {
                textBoxBorderColor = value;
                RefreshTextBoxesBackColor();
            }
        }

        #endregion
 
        /// <summary>
        /// Comprueba si el número de tarjeta es válido
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        private bool IsCreditCardValid(string cardNumber)
        {
            // Any character outside 0-9 is dropped here, so the length test below rejects it; for
            // example, "12a4" keeps 3 of 4 characters and returns false.
            int i;
            StringBuilder strCard = new StringBuilder();
            for (i = 0; i < cardNumber.Length; i++)
            {
                if ("0123456789".IndexOf(cardNumber.Substring(i, 1)) >= 0)
                {
                    strCard.Append(cardNumber.Substring(i, 1));
                }
            }
        
            if (strCard.Length != cardNumber.Length)
            {
                return false;
            }  	

            // Only 13 to 16 digits are accepted.
            if (strCard.Length < 13 || strCard.Length > 16)
            {
                return false;
            }

            // Padding on the left to 16 digits lines up the doubling pattern from the right end; a
            // 13-digit number gets 3 zeros, which add nothing to the sum.
            for (i = strCard.Length + 1; i <= 16; i++)
            {
                strCard.Insert(0, "0");
            }
    
            int iDouble;
            int iTot = 0;
            int iDigit;
            string strWork = strCard.ToString();

            for (i = 1; i <= 16; i++)
            {
                // Odd positions use factor 2 and even positions use 1, so after padding the
                // rightmost digit (i = 16) is never doubled.
                iDouble = 1 + (i % 2);
                iDigit = int.Parse(strWork.Substring(i - 1, 1)); 
                iDigit *= iDouble;
                // Taking 9 off a doubled digit equals adding its two digits; for example, 7 × 2 =
                // 14 becomes 5.
                if (iDigit > 9)
                {
                    iDigit -= 9;
                }         
                iTot += iDigit;
            }                 
    
            // For 4111111111111111, the doubled positions give 8 + 7 × 2 = 22 and the others give
            // 8, for a total of 30, so the result is true.
            return (iTot % 10 == 0);
        }

        /// <summary>
        /// Clears any error marking as soon as the text changes, including changes that CheckData
        /// makes itself.
        /// </summary>
        private void tbxPaybackCardCode_TextChanged(object sender, System.EventArgs e)
        {
            ResetBlink();
        }

        #region Refreshers

        /// <summary>
        /// Actualiza el fondo de los cuadros de texto
        /// </summary>
        internal void RefreshTextBoxesBackColor()
        {
            // Also replaces a BlinkColor background on the card box if an error is currently
            // shown.
            this.tbxPaybackCardCode.BackColor = textBoxBackColor;
            this.tbxPaybackCardCoupon.BackColor = textBoxBackColor;
        }

        /// <summary>
        /// Actualiza el color del texto en los cuadros de texto
        /// </summary>
        internal void RefreshTextBoxesForeColor()
        {
           this.tbxPaybackCardCode.ForeColor = textBoxForeColor;
           this.tbxPaybackCardCoupon.ForeColor = textBoxForeColor;
        }

        /// <summary>
        /// The same font goes to both boxes; a null value is passed on as it is.
        /// </summary>
        internal void RefreshTextBoxesFont()
        {
            this.tbxPaybackCardCode.Font = textBoxFont;
            this.tbxPaybackCardCoupon.Font = textBoxFont;
        }

        /// <summary>
        /// Actualiza la fuente en las etiquetas
        /// </summary>
        internal void RefreshLabelFont()
        {
            this.lbPaybackCardCode.Font = labelFont;
            this.lbPaybackCardCoupon.Font = labelFont;
            this.lbPaybackCardInfo.Font = labelFont;
            this.lbFixedPaybackCardCode.Font = labelFont;
            this.lblResult.Font = labelFont;
        }

        /// <summary>
        /// Actualiza el color de letra en las etiquetas
        /// </summary>
        internal void RefreshLabelForeColor()
        {
            // Covers four labels; lblResult keeps the color CheckData gave it.
            this.lbPaybackCardCode.ForeColor = labelColor; 
            this.lbPaybackCardCoupon.ForeColor = labelColor;
            this.lbPaybackCardInfo.ForeColor = labelColor;
            this.lbFixedPaybackCardCode.ForeColor = labelColor;
        }

        #endregion
    }
}
