/*
 * Draws a message-box style panel by hand: a shadow rectangle, a gradient background, an optional
 * corner logo, an icon and a stretched header image, a title string and a one-pixel border, all
 * painted in OnPaint. Each appearance property stores its value, and the ones that affect layout
 * call RecalculateAll before Refresh, so the repaint comes after that recalculation. The cached
 * rectangles, points and brushes that OnPaint reads are the state shared between the setters,
 * RecalculateAll and the paint code. GetRegion and FitText let a host shape the window and size it
 * to the title. Mouse presses are passed on only when the pointer is over the header rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using fenvavik.CommonControls;

namespace fenvavik.CommonControls 
{
  
  public partial class MessageBoxControlBaseNew : UserControl
  {
    #region PROPERTIES PUBLIC

    #region PERSONALIZACION

    /// <summary>
    /// Drawn scaled into headerRect, so an image of any size fills the header area; null skips it
    /// in OnPaint.
    /// </summary>
    private Bitmap header;
    [
    Browsable (true),
    Category ("Personalización"),
    Description ("Imagen Strech de la barra superior"),
    Bindable(true)
    ]
    public Bitmap AppHeaderBitmap 
    {
      get{return this.header;}
      set{
        this.header = value;
        RecalculateAll();
        this.Refresh();
      }
    }
    int barraInferiorHeight=0; 
    [
    Bindable (true),
    Browsable (true),
    Description ("Height de la barra inferior"),
    Category ("Personalización")
    ]
    public int AppBarraInferiorHeight 
    {
      get
      {
        return this.barraInferiorHeight;
      }
      set
      {
        // Negative heights are ignored and the old value stays; this setter neither recalculates
        // nor repaints.
        if(value >=0)
          this.barraInferiorHeight=value;
      }
    }
    private Bitmap logoRightTop;
    [
    Browsable(true),
    Category ("Personalización"),
    Description ("Imagen superior derecha"),
    Bindable(true)
    ]
    public Bitmap AppLogoRightTop 
    {
      get{return this.logoRightTop;}
      set
      {
        logoRightTop= value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private Bitmap logoOk;
    [
    Browsable (true),
    Bindable(true),
    Category ("Personalización"),
    Description ("Imagen icono")
    ]
    public Bitmap AppLogoOk 
    {
      get{return this.logoOk;}
      set
      {
        logoOk= value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private int offSetWidthLogo;

    [
    Bindable(true),
    Browsable (true),
    Category ("Personalización"),
    Description ("Separacion de la imagene icono")
    ]
    public int AppOffSetWidthLogo 
    {
      get
      {
        return this.offSetWidthLogo;
      }
      set
      {
        this.offSetWidthLogo = value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private Color backColor1;
    [
    Bindable (true),
    Browsable(true),
    Category ("Personalización"),
    Description ("Color de fondo 1")
    ]
    public Color AppBackColor1
    {
      get{return this.backColor1;}
      set
      {
        this.backColor1=value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private Color backColor2;
    [
    Bindable(true),
    Browsable(true) ,
    Category ("Personalización"),
    Description ("Color de fondo 2")
    ]
    public Color AppBackColor2
    {
      get{return this.backColor2;}
      set
      {
        this.backColor2=value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private LinearGradientBrush brush;
    private RectangleF stringsRect;
    public RectangleF StringsRectangle
    {
      get{return this.stringsRect;}
    }
    private StringFormat format;
    private Color stringsTextColor;
    [
    Bindable(true),
    Browsable(true),
    Category ("Personalización"),
    Description ("Color de texto")
    ]
    public Color AppStringsTextColor
    {
      get{return this.stringsTextColor;}
      set{
        this.stringsTextColor=value;
        // A new solid brush is built because OnPaint draws the title with stringsBrush, not with
        // the color itself; only a repaint follows, since a color does not change layout.
        stringsBrush = new System.Drawing.SolidBrush(stringsTextColor);
        this.Refresh();
      }
    }
    private Brush stringsBrush;
    private Font stringsTextFont;
    [
    Bindable(true),
    Browsable(true),
    Category ("Personalización"),
    Description ("Fuente del texto")
    ]
    public Font AppStringsTextFont
    {
      get{return this.stringsTextFont;}
      set
      {
        this.stringsTextFont=value;
        this.Refresh();
      }
    }
    private string title;
    [
    Bindable(true),
    Category ("Personalización"),
    Browsable(true),
    Description ("Texto")
    ]
    public string Title
    {
      get{return this.title;}
      set
      {
        this.title=value;
        RecalculateAll();
        this.Refresh();
      }
    }
    private Color lineColor;
    [
    Bindable(true),
    Category ("Personalización"),
    Browsable(true),
    Description ("Color de la linea")
    ]
    public Color AppLineColor
    {
      get{ return this.lineColor;}
      set
      {
        lineColor = value; 
        // The border pen is rebuilt for the new color; no Refresh is called here, so the new color
        // appears at the next paint.
        linePen = new Pen(lineColor,1f);
      }
    }    
    private Pen linePen;
    private Rectangle paintRegion;
    private float OffSetWidth;
    private float OffSetHeight;
    private Point paintLogoRightTop;
    private Point paintLogoOk;
    private Rectangle headerRect;
    private Brush shadowBrush;
    private Color shadow;    
    [
    Bindable(true),
    Category ("Personalización"),
    Browsable(true),
    Description ("Color de la sombra")
    ]
    public Color AppShadowColor
    {
      get{return this.shadow;}
      set
      {
        this.shadow=value;
        // OnPaint fills shadowRect with shadowBrush, so the brush has to be rebuilt together with
        // the color.
        this.shadowBrush = new SolidBrush(this.shadow);
        this.Refresh();
      }
    }

    private int shadowOffset;
    private Rectangle shadowRect;

    #endregion        
    [
    Bindable(true),
    Browsable(true),
    Category ("Personalización"),
    Description ("Color de la sombra")
    ]
    public int ShadowOffset
    {
      get{return this.shadowOffset;}
      set
      {
        this.shadowOffset=value;
        this.RecalculateAll();
        this.Refresh();
      }
    }
    #endregion

    public MessageBoxControlBaseNew()
    {
      components = null;
      barraInferiorHeight =0;
      InitializeComponent();

      /*
           * ControlStyles.DoubleBuffer | ControlStyles.UserPaint |
           * ControlStyles.AllPaintingInWmPaint, can always use this shortcut
           * when calling the SetStyle method, if it's more convenient for you.
           */
      this.SetStyle(ControlStyles.UserPaint, true);
      // DoubleBuffer with AllPaintingInWmPaint paints into an off-screen buffer and skips separate
      // background erasing, which avoids flicker from the layered fills; ResizeRedraw repaints the
      // whole control on every size change.
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);

      /** string format **/
      format =  StringFormat.GenericTypographic;
      // Text starts at the left edge of stringsRect and is centred vertically in it; FitText
      // measures with the same format, so its height matches what is drawn.
      format.Alignment      = StringAlignment.Near;
      format.LineAlignment  = StringAlignment.Center;

      OffSetWidth	= 5;
      OffSetHeight	= 10;

      this.backColor1	    = Color.FromArgb(203,203,203); 	
      this.backColor2 	    = Color.FromArgb(154,154,154);	

      this.stringsTextColor = Color.Gray;
      this.stringsBrush = new SolidBrush (this.stringsTextColor);
      this.stringsTextFont  = new Font("Arial",10,FontStyle.Bold);

      this.offSetWidthLogo  = 10;

      this.lineColor	    = Color.DarkGray;	              // line color
      this.linePen	        = new Pen(this.lineColor,1f);	  // line pen
      // Set through the property rather than the field so that shadowBrush is created as well,
      // before RecalculateAll runs below.
      AppShadowColor        = Color.Black;
      this.shadowOffset	    = 0;

      // Runs after every default is in place, so the layout step sees final values.
      RecalculateAll();
    }
    private System.ComponentModel.Container components;
    #region METODOS

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing ) 
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      // Keeps the cached layout in step with the new size; the repaint itself comes from
      // ResizeRedraw.
      RecalculateAll();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;

      // The shadow is painted first so that the gradient, images and text cover it, and the border
      // is drawn last, on top of everything.
      g.FillRectangle(this.shadowBrush, this.shadowRect);
      g.FillRectangle(this.brush,this.paintRegion);

      if (this.logoRightTop!=null)
        g.DrawImage(this.logoRightTop,this.paintLogoRightTop);
      if(this.logoOk!=null)
        g.DrawImage(this.logoOk,this.paintLogoOk);
      if(this.header!=null)
        g.DrawImage(this.header,this.headerRect);
      g.DrawString(title,stringsTextFont,stringsBrush,stringsRect,format);

      // Width-1 and Height-1 because a one-pixel pen outlines a rectangle one pixel wider and
      // taller than given; at 504x128 it draws from 0,0 to 503,127, the last visible pixels.
      g.DrawRectangle(this.linePen,0,0,Width-1, Height-1);
    }

    public Region GetRegion()
    {
      // Winding fill keeps the overlap of the two rectangles filled, so the region is their union:
      // the body shrunk by shadowOffset plus the shadow area. At the default 504x128 size with an
      // offset of 4, the body is 0,0,500,124.
      GraphicsPath gPath = new GraphicsPath(FillMode.Winding);

      gPath.AddRectangle(new Rectangle(0,0, Width-this.shadowOffset, Height-this.shadowOffset));
      gPath.AddRectangle(this.shadowRect);

      return new Region(gPath);
    }

    public int FitText()
    {
      // A throwaway bitmap supplies a Graphics for measuring only; nothing is drawn on it.
      Bitmap DummyBitmap	= new Bitmap(Width,Height);
      Graphics g	= Graphics.FromImage((Image) DummyBitmap);
      // Text is wrapped at the stringsRect width, so the measured height is the height the wrapped
      // title needs.
      SizeF  textSize       = g.MeasureString(title, stringsTextFont,(int)stringsRect.Width,format);      
      DummyBitmap.Dispose();
      // Grows or shrinks the control height by the gap between the needed and the available text
      // height, plus one pixel; for Height 128, a stringsRect height of 40 and a text height of
      // 58.5, it returns 128 + 18 + 1 = 147.
      return Height + (int)(textSize.Height - stringsRect.Height) + 1;      
    }
    #endregion

    /// <summary>
    /// Cursor pointer
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseMove(MouseEventArgs e) 
    {
      if (e.Button == MouseButtons.Left) 
      {
        // The MouseMove event is raised only while the left button is held, but the cursor update
        // below runs on every move.
        base.OnMouseMove(e);
      }
      // The hand cursor marks the header as the only area that reacts to clicks.
      if (this.headerRect.Contains(e.X,e.Y))
        this.Cursor = Cursors.Hand;
      else
        this.Cursor = Cursors.Arrow;
    }
    protected override void OnMouseDown(MouseEventArgs e) 
    {
      // Presses outside headerRect are swallowed, so MouseDown handlers fire only for the header;
      // OnMouseUp applies the same rule.
      if (this.headerRect.Contains(e.X,e.Y))
        base.OnMouseDown(e);   
    }
    protected override void OnMouseUp(MouseEventArgs e) 
    {
      if (this.headerRect.Contains(e.X, e.Y))
        base.OnMouseUp(e);
    }

    private void InitializeComponent()
    {
      this.Name = "MessageBoxControlBaseNew";
      this.Size = new System.Drawing.Size(504, 128);
    }
  }
}
