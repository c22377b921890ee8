/*
 * Draws an animated busy indicator: a ring of rays around the control's centre, each ray either a
 * rounded line or a filled trapezoid depending on the style. Three arrays are kept in step with
 * the ray count: the angle of each ray, plus an active and an inactive colour palette.
 * GenerarPaleta and CalcularAngulos rebuild them whenever the count, style or colours change. A
 * WinForms timer advances posicionActual on each tick and invalidates. OnPaint then draws ray i at
 * angle index (posicionActual + i) modulo the count using palette entry i, so the colour pattern
 * appears to turn around the ring.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fenvavik.Controles
{
    public class WaitControl2 : Control
    {
        /// <summary>
        /// Created in the constructor and released in Dispose; the Estilo and IntervaloAnimacion
        /// accessors read it directly, so they need it to exist.
        /// </summary>
        private Timer timerAnimacion = null;
        /// <summary>
        /// Chooses both the palette OnPaint uses and whether the timer runs; false by default, so a
        /// new control starts still.
        /// </summary>
        private bool animacionActivada = false;
        /// <summary>
        /// Index of the angle where ray 0 is drawn; kept in 0..cantidadRayos-1 by the tick's modulo
        /// and reset to 0 when the angles are rebuilt or the animation stops.
        /// </summary>
        private int posicionActual = 0;
        /// <summary>
        /// Recomputed on every resize; all ray endpoints are measured from it.
        /// </summary>
        private PointF centro;
        /// <summary>
        /// Both palettes hold one colour per ray and need at least cantidadRayos entries, or
        /// OnPaint draws nothing.
        /// </summary>
        private Color[] paletaActiva;
        private Color[] paletaInactiva;
        /// <summary>
        /// Angle in degrees of each ray, one entry per ray, as built by CalcularAngulos.
        /// </summary>
        private double[] angulos;

        private int cantidadRayos = 10;
        private int grosorRayo = 4;
        private int radioExterior = 10;
        private int radioInterior = 8;
        private Color colorRayoActivo = Color.LimeGreen;
        private Color colorRayoInactivo = Color.DarkGray;
        /// <summary>
        /// Setting Estilo overwrites the fields above; the constructor never applies a style, so a
        /// new control keeps these field values and draws with the Predeterminado trapezoid
        /// palette.
        /// </summary>
        private EstiloCtrlEspera estilo = EstiloCtrlEspera.Predeterminado;

        /// <summary>
        /// Half-heights of the trapezoid's inner and outer ends in DrawTrapezoid; with these values
        /// the ends are 10 and 18 pixels tall.
        /// </summary>
        private int smallbase = 5;
        private int bigbase = 9;

        #region Constructor y destructor

        /// <summary>
        /// Palettes and angles are built before the timer exists; ActivarTimer then runs with the
        /// animation off, leaving the timer stopped at position 0.
        /// </summary>
        public WaitControl2()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            GenerarPaleta();

            CalcularAngulos();
            DeterminarCentro();
            timerAnimacion = new Timer();
            timerAnimacion.Tick += new EventHandler(timerAnimacion_Tick);
            ActivarTimer();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is released only on managed disposal and then set to null, so a second
            // Dispose does not dispose it again.
            if (disposing && timerAnimacion != null)
            {
                timerAnimacion.Dispose();
                timerAnimacion = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Propiedades (públicas y protegidas)

        [Category("Appearance")]
        [Description("Estilo de la animación")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(EstiloCtrlEspera.Predeterminado)]
        public EstiloCtrlEspera Estilo
        {
            get
            {
                return estilo;
            }
            set
            {
                // Stored first because GenerarPaleta switches on the style to choose the trapezoid
                // or line palette.
                estilo = value;
                // Each branch overwrites ray count, thickness, radii, colours and timer interval;
                // Predeterminado and IDesk both take the default branch.
                switch (value)
                {
                    case EstiloCtrlEspera.FireFox:
                        cantidadRayos = 9;
                        grosorRayo = 4;
                        radioInterior = 9;
                        radioExterior = 10;
                        colorRayoActivo = Color.White;
                        colorRayoInactivo = Color.DarkGray;
                        timerAnimacion.Interval = 80;
                        break;
                    case EstiloCtrlEspera.IE7:
                        cantidadRayos = 36;
                        grosorRayo = 4;
                        radioInterior = 9;
                        radioExterior = 10;
                        colorRayoActivo = Color.DeepSkyBlue;
                        colorRayoInactivo = Color.DarkGray;
                        timerAnimacion.Interval = 20;
                        break;
                    case EstiloCtrlEspera.OSX:
                        cantidadRayos = 12;
                        grosorRayo = 2;
                        radioInterior = 5;
                        radioExterior = 11;
                        colorRayoActivo = Color.Silver;
                        colorRayoInactivo = Color.DarkGray;
                        timerAnimacion.Interval = 80;
                        break;
                    default:
                        cantidadRayos = 32;
                        grosorRayo = 10;
                        radioInterior = 20;
                        radioExterior = 30;
                        colorRayoActivo = Color.White;
                        colorRayoInactivo = Color.DarkGray;
                        timerAnimacion.Interval = 130;
                        break;
                }
                // Rebuilds palettes and angles for the new ray count; CalcularAngulos also rewinds
                // posicionActual to 0, so the old position cannot index past the new arrays.
                GenerarPaleta();
                CalcularAngulos();
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Tamaño en pixels de la base pequeña del trapezoide")]
        [DefaultValue(typeof(int), "5")]
        public int SmallBase
        {
            get { return smallbase; }
            set
            {
                // Only a repaint is needed, since DrawTrapezoid reads these values on every paint.
                smallbase = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Tamaño en pixels de la base pequeña del trapezoide")]
        [DefaultValue(typeof(int), "9")]
        public int BigBase
        {
            get { return bigbase; }
            set
            {
                bigbase = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color de los rayos cuando la animación está activada")]
        [DefaultValue(typeof(Color), "LimeGreen")]
        public Color ColorRayoActivo
        {
            get
            {
                return colorRayoActivo;
            }
            set
            {
                colorRayoActivo = value;
                // Both palettes are rebuilt so the new colour shows on the next paint.
                GenerarPaleta();
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color de los rayos cuando la animación está detenida")]
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color ColorRayoInactivo
        {
            get
            {
                return colorRayoInactivo;
            }
            set
            {
                colorRayoInactivo = value;
                GenerarPaleta();
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Radio del círculo exterior.")]
        [DefaultValue(10)]
        public int RadioExterior
        {
            get
            {
                return radioExterior;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("RadioExterior");
                }
                // Radii are only read at paint time, so a repaint is enough.
                radioExterior = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Radio del círculo interior.")]
        [DefaultValue(8)]
        public int RadioInterior
        {
            get
            {
                return radioInterior;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("RadioInterior");
                }
                radioInterior = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Cantidad de rayos.")]
        [DefaultValue(10)]
        public int CantidadRayos
        {
            get
            {
                return cantidadRayos;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("CantidadRayos");
                }
                // Rebuilding only on a real change also avoids rewinding the animation when the
                // same count is set again.
                if (cantidadRayos != value)
                {
                    cantidadRayos = value;
                    GenerarPaleta();
                    CalcularAngulos();
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [Description("Grosor de los rayos.")]
        [DefaultValue(4)]
        public int GrosorRayo
        {
            get
            {
                return grosorRayo;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("GrosorRayo");
                }
                // Used only as the pen width of the line styles; the trapezoid styles size their
                // rays from SmallBase and BigBase.
                grosorRayo = value;
                Invalidate();
            }
        }

        [Category("Behavior")]
        [Description("Activa o desactiva la animación.")]
        [DefaultValue(false)]
        public bool AnimacionActivada
        {
            get
            {
                return animacionActivada;
            }
            set
            {
                animacionActivada = value;
                // Starts or stops the timer and rebuilds the palettes, even when the value did not
                // change.
                ActivarTimer();
            }
        }

        [Category("Behavior")]
        [Description("Activa o desactiva la animación.")]
        [DefaultValue(100)]
        public int IntervaloAnimacion
        {
            get
            {
                return timerAnimacion.Interval;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("IntervaloAnimacion");
                }
                // Writes straight to the timer; a later change of Estilo replaces it with that
                // style's interval.
                timerAnimacion.Interval = value;
            }
        }

        #endregion

        #region Eventos (in)esperados

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The ResizeRedraw style already repaints, so only the centre needs updating here.
            DeterminarCentro();
        }

        /// <summary>
        /// Evento para actualizar la posición actual en la animación.
        /// </summary>
        private void timerAnimacion_Tick(object sender, EventArgs e)
        {
            // Pre-increment then modulo wraps the position: with 10 rays, 9 becomes 10 % 10 = 0.
            posicionActual = ++posicionActual % cantidadRayos;
            Invalidate();
        }

        /// <summary>
        /// Dibuja los rayos.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (cantidadRayos > 0)
            {
                Graphics graphics = e.Graphics;
                //Suavizar los extremos.
                SmoothingMode anteriorSuavizado = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                int posicion = posicionActual;

                // The active palette is used only while animating; the inactive palette is drawn
                // when stopped.
                Color[] paleta = animacionActivada ? paletaActiva : paletaInactiva;
                int cantidad = cantidadRayos;
                // A palette shorter than the ray count drops the loop count to 0, so nothing is
                // drawn instead of reading past the array.
                if (cantidad > paleta.Length)
                {
                    cantidad = 0;
                }
                // Ray i takes colour paleta[i] but the angle at index (posicionActual + i) mod n.
                // With 10 rays and posicionActual 3, i = 0 is drawn at angulos[3] = 144 degrees,
                // and i = 7 wraps to angulos[0] = 36 degrees.
                for (int i = 0; i < cantidad; i++)
                {
                    posicion = posicion % cantidadRayos;
                    // Falls back to the first angle if the angle array is shorter than the
                    // position.
                    if (posicion >= angulos.Length)
                    {
                        posicion = 0;
                    }

                    double angulo = angulos[posicion];

                    switch (estilo)
                    {
                        case EstiloCtrlEspera.Predeterminado:
                        case EstiloCtrlEspera.IDesk:
                            // DrawTrapezoid builds the shape from the inner-radius point and the
                            // two radii.
                            DrawTrapezoid(graphics, angulo, CalcularExtremo(centro, radioInterior, angulo), CalcularExtremo(centro, radioExterior, angulo), paleta[i], paleta[i]);
                            break;
                        default:
                            DrawLine(graphics, CalcularExtremo(centro, radioInterior, angulo), CalcularExtremo(centro, radioExterior, angulo), paleta[i], grosorRayo);
                            break;
                    }
                    posicion++;
                }
                // Restoring the previous mode keeps later drawing on this Graphics unaffected.
                graphics.SmoothingMode = anteriorSuavizado;
            }
            base.OnPaint(e);
        }

        #endregion

        /// <summary>
        /// Integer division happens before the multiply, so each channel drops by porcentaje times
        /// floor(channel / 100). For example, 255 at 10 gives 255 - 10 * 2 = 235, and channels
        /// below 100 stay unchanged. The result is fully opaque.
        /// </summary>
        private Color OscurecerColor(Color color, int porcentaje)
        {
            int nuevoR = color.R - (porcentaje * (color.R / 100));
            int nuevoG = color.G - (porcentaje * (color.G / 100));
            int nuevoB = color.B - (porcentaje * (color.B / 100));
            return Color.FromArgb(Math.Min(nuevoR, 255), Math.Min(nuevoG, 255), Math.Min(nuevoB, 255));
        }
        #region Operaciones auxiliares

        /// <summary>
        /// Genera la paleta de colores usado en el gradiente.
        /// </summary>
        private void GenerarPaleta()
        {
            // A third of the rays, rounded down: 9 rays give 3, and 32 give 10.
            int umbral = (int)Math.Floor((double)cantidadRayos / 3);

            switch (estilo)
            {
                case EstiloCtrlEspera.Predeterminado:
                case EstiloCtrlEspera.IDesk:
                    // Trapezoid styles use the sparse pattern for both states; line styles use the
                    // shaded palette.
                    paletaActiva = GenerarPaletaRotacion(colorRayoActivo, true, umbral);
                    paletaInactiva = GenerarPaletaRotacion(colorRayoInactivo, false, umbral);
                    break;
                default:
                    paletaActiva = GenerarPaleta(colorRayoActivo, true, umbral);
                    paletaInactiva = GenerarPaleta(colorRayoInactivo, false, umbral);
                    break;
            }
        }

        private Color[] GenerarPaletaRotacion(Color color, bool sombrear, int umbral)
        {
            // Every fourth ray gets the colour and the rest are transparent. With the default 32
            // rays, indices 0, 4, ..., 28 give 8 visible trapezoids, with three empty slots
            // between them.
            Color[] paleta = new Color[cantidadRayos];
            for (int i = 0; i < cantidadRayos; i++)
            {
                if (i % 4 == 0)
                {
                    paleta[i] = color;
                }
                else
                {
                    paleta[i] = Color.Transparent; 
                }
            }
            return paleta;
        }

        private Color[] GenerarPaleta(Color color, bool sombrear, int umbral)
        {
            Color[] paleta = new Color[cantidadRayos];

            // In the active palette, entries from puntoCambio on are each darkened from the
            // previous one, forming a fading tail. For FireFox with 9 white rays: umbral 3,
            // puntoCambio 6, so indices 6, 7 and 8 become 235, 215 and 195.
            int puntoCambio = cantidadRayos - umbral;
            
            for (int i = 0; i < cantidadRayos; i++)
            {
                if (sombrear)
                {
                    // The i == 0 test ensures index 0 never reads paleta[i-1].
                    if ((i < puntoCambio) || (i == 0))
                    {
                        paleta[i] = color;
                    }
                    else
                    {
                        paleta[i] = OscurecerColor(paleta[i-1], 10);
                    }
                }
                else
                {
                    // The inactive palette is one flat colour for every ray.
                    paleta[i] = color; 
                }
            }
            return paleta;
        }

        /// <summary>
        /// Determina el centro del Control.
        /// </summary>
        private void DeterminarCentro()
        {
            centro = DeterminarCentro(this);
        }

        /// <summary>
        /// Determina el centro del control especificado.
        /// </summary>
        /// <param name="control">Control</param>
        /// <returns>Coordenada</returns>
        private PointF DeterminarCentro(Control control)
        {
            // Integer division: a control 51 pixels wide gets a centre x of 25.
            return new PointF(control.Width / 2, control.Height / 2);
        }

        /// <summary>
        /// Dibuja un trapezoide cuya base menor se encuentra en el p1,
        /// relleno con el primer color.
        /// </summary>
        private void DrawTrapezoid(Graphics graphics, double angulo, PointF p1, PointF p2, Color color1, Color color2)
        {
            //Puntos del Trapezoide.
            Point[] puntos = new Point[] { new Point(0, -1 * (smallbase)), new Point((radioExterior - radioInterior), -1 * bigbase), new Point(radioExterior - radioInterior, bigbase), new Point(0, smallbase), new Point(0, -1 * (smallbase)) };
            //Rectángulo que representa el gradiente lineal.
            Rectangle rectangulo = new Rectangle(0, smallbase, Math.Max(1, radioExterior - radioInterior), bigbase * 2);
            //Matrix de rotación y traslación.
            Matrix matriz = new Matrix();
            // The shape is built in local coordinates: x runs outward from 0 to the outer minus
            // inner radius, and y spans ±smallbase inside and ±bigbase outside. With the default
            // matrix order each point is rotated by angulo degrees and then moved to p1. The
            // defaults give a ray 10 long, 10 wide inside and 18 wide outside.
            matriz.Translate(p1.X, p1.Y);
            matriz.Rotate((float)angulo);
            matriz.TransformPoints(puntos);

            // Both gradient colours are color1, so the fill is solid. The rectangle's width was
            // kept at least 1 because a gradient brush needs a non-empty rectangle.
            using (LinearGradientBrush brocha = new LinearGradientBrush(rectangulo, color1, color1, (float)angulo))
            {
                brocha.Transform = matriz;
                graphics.FillPolygon(brocha, puntos);
            }
        }

        /// <summary>
        /// Dibuja una línea.
        /// </summary>
        private void DrawLine(Graphics graphics, PointF p1, PointF p2, Color color, int grosor)
        {
            using (Pen pluma = new Pen(color, grosor))
            {
                // Round caps give the line styles their rounded ends.
                pluma.StartCap = LineCap.Round;
                pluma.EndCap = LineCap.Round;
                graphics.DrawLine(pluma, p1, p2);
            }
        }

        /// <summary>
        /// Calcula el extremo del rayo a partir del centro y radio del círculo y el ángulo de rotación.
        /// </summary>
        /// <param name="centro">Centro de la circunferencia.</param>
        /// <param name="radio">Radio.</param>
        /// <param name="angulo">Ángulo de rotación.</param>
        /// <returns>Coordenadas del extremo del rayo.</returns>
        private PointF CalcularExtremo(PointF centro, int radio, double angulo)
        {
            // Converts degrees to radians. Screen y grows downward, so increasing angles turn
            // clockwise: centre (50, 50), radius 10 and 90 degrees give about (50, 60), directly
            // below.
            double angulorad = (Math.PI * angulo) / 180;
            return new PointF(
                centro.X + (float)(radio * (Math.Cos(angulorad))),
                centro.Y + (float)(radio * (Math.Sin(angulorad))));
        }

        private void CalcularAngulos()
        {
            angulos = CalcularAngulos(CantidadRayos);
            // Resetting keeps posicionActual inside the new, possibly shorter, angle array.
            posicionActual = 0;
        }

        private double[] CalcularAngulos(int cantidadRayos)
        {
            double[] angulos = new double[cantidadRayos];
            // Angles start at one step rather than 0: with 12 rays they are 30, 60, ..., 360
            // degrees, each added to the previous one.
            double grados = 360 / (double)cantidadRayos;
            for (int i = 0; i < cantidadRayos; i++)
            {
                angulos[i] = (i == 0) ? grados : angulos[i - 1] + grados;
            }
            return angulos;
        }

        /// <summary>
        /// Enciende o apaga el temporizador de la animación.
        /// </summary>
        private void ActivarTimer()
        {
            if (animacionActivada)
            {
                timerAnimacion.Start();
            }
            else
            {
                // Stopping rewinds to the first angle. The palette rebuild and repaint then show
                // the switch between active and inactive colours at once.
                timerAnimacion.Stop();
                posicionActual = 0;
            }
            GenerarPaleta();
            Invalidate();
        }

        #endregion
    }

    /// <summary>
    /// FireFox, IE7 and OSX draw rounded lines; Predeterminado and IDesk draw trapezoids and share
    /// the default geometry set by Estilo.
    /// </summary>
    public enum EstiloCtrlEspera
    {
        Predeterminado,
        IE7,
        FireFox,
        OSX,
        IDesk
    }
}
