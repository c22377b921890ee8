using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace fenvavik.CommonControls
{
    /// <summary>
    /// Este control es un Picturebox al que se le pueden especificar algunos modos de animación para la imagen que contiene.
    /// <para>Hay 3 tipos de animación:</para>
    /// <para>- Vertical: la nueva imagen progresa de izquierda a derecha en el control</para>
    /// <para>- Horizontal: la nueva imagen progresa desde arriba hacia abajo en el control</para>
    /// <para>- LeftTop: la nueva imagen progresa desde la parte superior izquierda del control hacia la parte inferior derecha</para>
    /// <para>Para hacer la animación en modo AnimateRunMode.Manual hay que llamar a la función DoAnimation periódicamente para desplazar la imagen a una nueva posición.</para>
    /// <para>DoAnimation recibe un único parámetro que es el incremento; la animación termina al llegar a la parte derecha en modo Vertical o a la parte inferior en modo Horizontal.</para>
    /// </summary>
    public class AnimatedPictureBox : PictureBox
    {
        #region API
        [DllImport("Kernel32.dll")]
        extern static void CopyMemory(IntPtr dest, IntPtr src, int size);
        [DllImport("Kernel32.dll")]
        extern static void FillMemory(IntPtr dest, int size, byte fill);
        #endregion

        private IContainer components;

        AnimateStepMode stepMode = AnimateStepMode.Percent;
        AnimateBkType backgroundType = AnimateBkType.AlphaImage;
        AnimateRunMode runMode = AnimateRunMode.Manual;
        AnimateType animatetype = AnimateType.Vertical;
        int incpixel = 5;

        double incpercentAuto = 5;
        /// <summary>
        /// incpercent is the working step consumed by the animation, while incpercentAuto is the
        /// value exposed as IncrementPercent.
        /// </summary>
        double incpercent = 5;

        Color initialcolor = Color.White;
        byte initialapha = 75;
        bool loopAnimation = false;
        /// <summary>
        /// This is the progress counter: source bytes in Vertical, rows in Horizontal, and extent
        /// in LeftTop.
        /// </summary>
        int linenumber = 0;

        Bitmap bitmap = null;
        Thread threadAnimation = null;
        bool cancelanimation = false;

        /// <summary>
        /// These are, in order: the thread stop signal, a pending image to animate, an animation in
        /// progress, and a manual step request.
        /// </summary>
        ManualResetEvent stopThreadEvent = new ManualResetEvent(false);
        ManualResetEvent startAnimationEvent = new ManualResetEvent(false);
        ManualResetEvent animatingEvent = new ManualResetEvent(false);
        ManualResetEvent externaltickEvent = new ManualResetEvent(false);
        object syncObj = new object();

        #region Propiedades y Eventos
        public AnimatedPictureBox(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();

            //Poner a True false para mejorar el efecto de pintado
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //Indicamos aplicacion  a terminar
            Application.ApplicationExit += new EventHandler(OnApplication_ApplicationExit);
            //Iniciamos el thread de la animación (siempre en espera)
            Start();
        }
        public AnimatedPictureBox()
        {
            InitializeComponent();

            //Poner a True false para mejorar el efecto de pintado
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //Indicamos aplicacion  a terminar
            Application.ApplicationExit += new EventHandler(OnApplication_ApplicationExit);
            //Iniciamos el thread de la animación (siempre en espera)
            Start();
        }

        [CategoryAttribute("Animation")]
        [Description("Indica como se estable el fondo de la image al iniciar la animacion. Puede ser un color plano o la imagen inicial con un valor de Alpha")]
        [DefaultValue(AnimateBkType.AlphaImage)]
        [Browsable(true)]
        public AnimateBkType BackgroundType
        {
            get { return backgroundType; }
            set { backgroundType = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Indica como se hace la animacion. En modo automatico el control inicia la animacion y la controla el solo. En manual la aplicacion debe llamar a DoAnimation a intervalos regulares")]
        [DefaultValue(AnimateRunMode.Manual)]
        [Browsable(true)]
        public AnimateRunMode RunMode
        {
            get { return runMode; }
            set { runMode = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Estable el tipo de paso puede ser un porcentaje sobre el tamaño de la imagen o un incremento fijo de pixels.")]
        [DefaultValue(AnimateStepMode.Percent)]
        [Browsable(true)]
        public AnimateStepMode StepMode
        {
            get { return stepMode; }
            set { stepMode = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("El tipo de animacion, vertical horizontal left-top")]
        [DefaultValue(AnimateType.Vertical)]
        [Browsable(true)]
        public AnimateType AnimateType
        {
            get { return animatetype; }
            set { animatetype = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Indica si al acabar la animación vuelve a empezar. Solo tiene sentido en modo automatico")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool LoopAnimation
        {
            get { return loopAnimation; }
            set { loopAnimation = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Incremento en pixels a cada paso de animacion (regula la velocidad)")]
        [DefaultValue(5)]
        [Browsable(true)]
        public int IncrementPixel
        {
            get { return incpixel; }
            set { incpixel = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Incremento en porcentaje sobre el Ancho/Alto a cada pasa de la animación (regula la velocidad)")]
        [DefaultValue(5d)]
        [Browsable(true)]
        public double IncrementPercent
        {
            get { return incpercentAuto; }
            set { incpercentAuto = value; }
        }

        [CategoryAttribute("Animation")]
        [Description("Color inicial de fondo")]
        [DefaultValue(typeof(Color),"Color.White")]
        [Browsable(true)]
        public Color InitialColor
        {
            get { return initialcolor; }
            set { 
                initialcolor = value;
            }
        }

        [CategoryAttribute("Animation")]
        [Description("Transparencia [0-255] de la imagen inicial")]
        [DefaultValue(75)]
        [Browsable(true)]
        public byte InitialApha
        {
            get { return initialapha; }
            set { initialapha = value; }
        }
        #endregion

         /// <devdoc>
        /// Cleans up any resources being used.
        /// </devdoc>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // This stops the thread and frees both bitmaps when the control is disposed.
                EndAnimation();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicia una animación de la imagen aplicada en modo de animación aplicada a la imagen
        /// iniciando el proceso de animación.
        /// </summary>
        /// <param name="image">Imagen a mostrar</param>
        public void StartAnimation(Image image)
        {
            lock (syncObj)
            {
                // The cancel flag is cleared so that the loops of the new animation are not
                // stopped by an earlier StopAnimation.
                cancelanimation = false;
                //Comprobar si hubiera una imagen ya en animacion y cancelarla
                //Un dispose si se tiene exito y resetear para evitar con ello otra operativa en vuelo de la imagaen
                MemoryCleanup();

                // Any running animation is marked as finished so that the thread accepts the new
                // start request.
                animatingEvent.Reset();

                //Solo se anima si hay imagen
                if (image != null)
                {
                    //hacer una copia de la imagen
                    Image = new Bitmap(image);
                    //preparar la animación de la imagen
                    startAnimationEvent.Set();
                }
                else
                {
                    // A null image clears the control without starting an animation.
                    Image = null;
                }
            }
        }

        /// <summary>
        /// Si hay una animación en curso la cancela de inmediato
        /// </summary>
        public void StopAnimation()
        {
            //Cancelar la animacion si se estuviera dando
            lock (syncObj)
            {
                animatingEvent.Reset();
                cancelanimation = true;
            }
        }

        /// <summary>
        /// Realiza un paso de animación de incremento sobre el paso anterior, en modo Porcentaje
        /// es el porcentaje relativo entre 0 y 100, en modo pixel es el incremento en pixels sobre el último realizado. 
        /// </summary>
        /// <param name="increment">incremento a aplicar</param>
        public void DoAnimation(double increment)
        {
            lock (syncObj)
            {
                //Sumar correctamente el incremento acorde con el tipode paso del que se trata
                if (stepMode == AnimateStepMode.Percent)
                {
                    // In percent mode, increments accumulate until an animation step consumes
                    // them. In pixel mode, the value replaces the step size and also changes
                    // IncrementPixel.
                    incpercent += increment;
                }
                else
                {
                    incpixel = (int)increment;
                }

                // This wakes one manual step. Several calls made before the thread polls still
                // produce only one step, although percent increments are all added.
                externaltickEvent.Set();
            }
        }

        private void OnApplication_ApplicationExit(object sender, EventArgs e)
        {
            EndAnimation();
        }

        /// <summary>
        /// Terminar el thread de animación y limpiar memoria
        /// </summary>
        private void EndAnimation()
        {
            // Cancel first, then signal the thread, then free the bitmaps under the lock.
            StopAnimation();
            Stop();
            MemoryCleanup();
        }

        //El thread de animación permanece inactivo buscando si alguna imagen ha sido marcada para animación
        //En caso de haber una la anima y notifica la progresión
        //Mientras haya animación en marcha (o en pausa ante una nueva animación marcada) pone a listo el thread y avanza el paso de animación
        #region Thread
        private void Start()
        {
            threadAnimation = new Thread(new ThreadStart(this.RunAnimation));
            threadAnimation.Name = "AnimationThread";
            threadAnimation.Start();
        }
        private void Stop()
        {
            // Setting cancelanimation makes any step in progress break out of its pixel loops
            // before the thread sees the stop event.
            cancelanimation = true; //Por si estuviera en medio de una acción bloqueante
            stopThreadEvent.Set();
        }
        private void RunAnimation()
        {
            // Each 1 ms wait on the events acts as the polling interval, and it also sets the
            // pace of automatic mode, since there is no other sleep.
            while (!stopThreadEvent.WaitOne(1, false))
            {
                try
                {
                    bool draw = false;

                    //Si hay una imagen para animar hay que iniciar la animación
                    if (startAnimationEvent.WaitOne(1, false))
                    {
                        // Checar si no esta en curso de animar uno ya
                        if (!animatingEvent.WaitOne(1, false))
                        {
                            //marcarla como que estamos en proceso de animación
                            animatingEvent.Set();
                            //Limpiar la señal de listo para animar una imagen
                            startAnimationEvent.Reset();

                            //Hacer aquí la segunda copia de la imagen con el alpha del fondo establecido
                            InitializeAnimation();
                            draw = true;
                        }
                    }

                    //Si hay una animación en curso se hace un paso de animación
                    if (animatingEvent.WaitOne(1, false))
                    {
                        //Solo si DoNextStep debe ser cierto para hacer avanzar la animación
                        if (DoNextStep())
                        {
                            // AnimateImage returns true only when the image is complete, the pixel
                            // format is unknown, or the step was cancelled.
                            bool end = AnimateImage();
                            draw = true;
                            if (end == true)
                            {
                                // Se acaba la animacion en curso
                                animatingEvent.Reset();

                                //Si se debe reiniciar la animación
                                if (loopAnimation == true && runMode==AnimateRunMode.Automatic)
                                {
                                    // Looping works by raising the start request again, so
                                    // InitializeAnimation rebuilds the background from Image and
                                    // resets progress.
                                    startAnimationEvent.Set();
                                }
                            }
                        }
                    }

                    if (draw == true && IsHandleCreated)
                    {
                        // The control is redrawn after initialisation and after each step that
                        // actually ran, on the window's thread (painting from this one races it).
                        BeginInvoke(new MethodInvoker(Refresh));
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    // An exception ends only this pass; the thread goes on polling, so later
                    // animations still run.
                }
            }
        }

        private void InitializeAnimation()
        {
            try
            {
                BitmapData bdSrc, bdDst;
                //Debe mapear linea a linea el contenido de la imagen original en la nueva
                lock (syncObj)
                {
                    // The destination is always 32bpp ARGB, so pixel2 is 4 in every animation
                    // routine and byte 3 of each destination pixel is its alpha. The previous
                    // one (left by a looping restart) is freed here; painting and MemoryCleanup
                    // take the same lock, so none of them is using it.
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                        bitmap = null;
                    }
                    bitmap = new Bitmap(Image.Width, Image.Height, PixelFormat.Format32bppArgb);

                    //El fondo se inicializa con el color inicial o con la imagen original con el alpha indicado
                    if (backgroundType == AnimateBkType.FillWithColor)
                    {
                        if (initialcolor.R == initialcolor.G && initialcolor.G == initialcolor.B && initialcolor.B == initialcolor.A)
                        {
                            bdDst = LockDestin();
                            // The fill is byte by byte, so the alpha byte takes the same value as
                            // the colour channels; it is used only when the colour's own alpha is
                            // that value too, as for opaque white. Width*Height*4 equals the whole
                            // buffer only because the destination is always 32bpp ARGB with no row
                            // padding.
                            FillMemory(bdDst.Scan0, GetImageNumBytes(bdDst), initialcolor.R);
                            UnLockDestin(bdDst);
                        }
                        else
                        {
                            bdDst = LockDestin();
                            // A colour whose four bytes (alpha included) differ cannot be written
                            // with a single byte value, so each pixel is written in BGRA order.
                            FillWithColor(bdDst, initialcolor);
                            UnLockDestin(bdDst);
                        }
                    }
                    else
                    {
                        bdSrc = LockSource();
                        bdDst = LockDestin();

                        // The background is the image itself with every pixel's alpha set to
                        // InitialApha.
                        CopyWithAlpha(bdSrc, bdDst, initialapha);
                        UnLockDestin(bdDst);
                        UnLockSource(bdSrc);
                    }

                    // Progress and any pending percentage are reset for the new image.
                    linenumber = 0;
                    incpercent = 0;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Indica si se debe hacer o no un paso de animación
        //En modo manual la aplicación atraves de DoAnimation indica cuando
        //En modo automatico el paso ira a la velocidad del sleep del thread de animación
        private bool DoNextStep()
        {
            //En modo manual cambiamos el paso incremental de animación por el incremento solicitado
            //Definirlo en modo porcentaje
            if (runMode == AnimateRunMode.Manual)
            {
                //Si recibimos la interrupción del quanto de tiempo lo tomamos para animar
                if (externaltickEvent.WaitOne(1, false))
                {
                    // The tick is reset so that each DoAnimation call yields at most one step.
                    externaltickEvent.Reset();
                    return true;
                }
                return false;
            }
            else //si es modo automatico se toma el incremento actual para hacerla
                incpercent = incpercentAuto;

            return true;
        }

        //Relleno optimizado con color
        private unsafe void FillWithColor(BitmapData bDest, Color color)
        {
            int pixel3 = GetPixelSize(bDest);
            if (pixel3 == -1)
            {
                return;
            }
            for (int y = 0; y < bDest.Height; y++)
            {
                if (y >= bDest.Height)
                    break;

                byte* target = (byte*)bDest.Scan0 + (y * bDest.Stride);

                for (int x = 0; x < bDest.Width * pixel3; x += pixel3)
                {
                    if (x >= (bDest.Width * pixel3))
                        break;
                    if (x < (bDest.Width * pixel3))
                    {
                        *(target + x) = color.B;
                        *(target + (x + 1)) = color.G;
                        *(target + (x + 2)) = color.R;
                        *(target + (x + 3)) = color.A;
                    }
                }
            }
        }

        //Realiza la copia de imagenes dado un alpha
        private unsafe void CopyWithAlpha(BitmapData bSrc, BitmapData bDest, byte alphalevel)
        {
            int pixel1 = GetPixelSize(bSrc);
            int pixel2 = GetPixelSize(bDest);
            if (pixel1 == -1)
            {
                return;
            }
            for (int y = 0; y < bSrc.Height; y++)
            {
                byte* source = (byte*)bSrc.Scan0 + (y * bSrc.Stride);
                byte* target = (byte*)bDest.Scan0 + (y * bDest.Stride);
                // Only the first three bytes of each source pixel are read, and alpha is
                // overwritten. With sources narrower than 3 bytes per pixel this reads into the
                // next pixel.
                for (int x = 0, z = 0; x < bSrc.Width * pixel1; x+=pixel1, z+=pixel2)
                {
                    //Copiar RGB
                    *(target + z) = *(source + x);
                    *(target + (z + 1)) = *(source + (x + 1));
                    *(target + (z + 2)) = *(source + (x + 2));
                    *(target + (z + 3)) = alphalevel;
                }
            }            
        }

        //Permite ir componiendo la nueva imagen de forma horizontal en base a la imagen original 
        private unsafe bool AnimateImageHorizontal(BitmapData bSrc, BitmapData bDest)
        {
            bool end = false;

            int pixel1 = GetPixelSize(bSrc);
            int pixel2 = GetPixelSize(bDest);
            if (pixel1 == -1)
            {
                return true;
            }
            int padsrc = 0;
            //Usando StepMode con el porcentaje indicado en el estado del control
            if (stepMode == AnimateStepMode.Percent)
            {
                //Calculamos el incremento en pixeles dado el porcentaje que nos da la app en DoAnimation
                int inc = (int)(incpercent * bSrc.Height / 100);

                // Returning false leaves incpercent untouched, so in manual mode small increments
                // keep adding up until at least one pixel is reached.
                if (inc == 0)
                    return false; //no se hace ningún avance

                // Unlike the vertical mode, the fractional part of the step is discarded here.
                // Percent only accumulates across calls while inc stays 0.
                incpercent = 0;
                padsrc = inc;
            }
            else //usando StepMode en IncPixels directamente
            {
                padsrc = incpixel;
            }

            //Siguiente linea a animar
            //la imagen se va mostrando de arriba hacia abajo
            for (int y = linenumber; y < linenumber + padsrc; y++)
            {
                if (y >= bSrc.Height || cancelanimation == true)
                {
                    end = true;
                    break;
                }
                byte* source = (byte*)bSrc.Scan0 + (y * bSrc.Stride);
                byte* target = (byte*)bDest.Scan0 + (y * bDest.Stride);

                //Si el tamaño de pixel coincide se copia la linea entera
                if (pixel1 == pixel2)
                {
                    // When both pixel sizes match, the row is copied whole, and the source alpha
                    // is kept instead of being forced to opaque.
                    CopyMemory((IntPtr)target, (IntPtr)source, bSrc.Width * pixel1);
                }
                else
                {
                    for (int x = 0, z = 0; x < bSrc.Width * pixel1; x += pixel1, z += pixel2)
                    {
                        if (x >= (bSrc.Width * pixel1) || cancelanimation == true)
                        {
                            break;
                        }
                        if (x < (bSrc.Width * pixel1))
                        {
                            *(target + z) = *(source + x);
                            *(target + (z + 1)) = *(source + (x + 1));
                            *(target + (z + 2)) = *(source + (x + 2));
                            *(target + (z + 3)) = byte.MaxValue;
                        }
                    }
                }
            }

            linenumber += padsrc;

            return end;
        }


        //Permite ir componiendo la nueva imagen de forma vertical en base a la imagen original 
        private unsafe bool AnimateImageVertical(BitmapData bSrc, BitmapData bDest)
        {
            bool end = false;

            int pixel1 = GetPixelSize(bSrc);
            int pixel2 = GetPixelSize(bDest);

            if (pixel1 == -1)
            {
                return true;
            }

            int padsrc = 0;

            //Usando StepMode con el porcentaje indicado en el estado del control
            if (stepMode == AnimateStepMode.Percent)
            {
                //Calculamos el incremento en pixeles dado el porcentaje que nos da la app en DoAnimation
                double inc = incpercent * bSrc.Width / 100;

                int pixel_inc = (int)inc;

                if (pixel_inc == 0)
                    return false; //no se hace ningún avance

                // The fraction of a pixel that the cast dropped is turned back into a percentage
                // and kept for the next step, so it is not lost. For example, 5% of width 210 is
                // 10.5 pixels: 10 are copied now and 0.5 * 100 / 210 ≈ 0.238% is carried over.
                double margenPorcentual = ((inc - pixel_inc) * 100 / (bSrc.Width)); //El pixel que queda pendiente se guarda para la siguiente pasada en porcentaje

                // This replaces the accumulated percentage with the carried fraction. A manual
                // DoAnimation call then adds to it, while automatic mode overwrites it in
                // DoNextStep.
                incpercent = margenPorcentual;

                padsrc = pixel_inc * pixel1;

            }
            else //usando StepMode en IncPixels directamente
            {
                padsrc = incpixel * pixel1;
            }

            //Siguiente columna a animar
            //la imagen se va mostrando de izquierda a derecha
            for (int y = 0; y < bSrc.Height; y++)
            {
                end = y > bSrc.Height || cancelanimation == true;
                if (end)
                {
                    break;
                }
                byte* source = (byte*)bSrc.Scan0 + (y * bSrc.Stride);
                byte* target = (byte*)bDest.Scan0 + (y * bDest.Stride);

                // linenumber counts source bytes, so the destination byte offset is rescaled by
                // the ratio of pixel sizes. For example, linenumber 30 with a 3-byte source and
                // the 4-byte destination gives z = 30 * 4 / 3 = 40, which is column 10 in both
                // bitmaps.
                int z = (linenumber * pixel2) / pixel1;

                //En cada fila copiamos solo las columnas del paso actual
                for (int x = linenumber; x < linenumber + padsrc; x += pixel1)
                {
                    // A break here only stops the current row. The outer loop keeps running unless
                    // cancelanimation is set.
                    end = x > (bSrc.Width * pixel1) || cancelanimation == true;
                    if (end)
                    {
                        break;
                    }

                    if (x < (bSrc.Width * pixel1))
                    {
                        *(target + z) = *(source + x);
                        *(target + (z + 1)) = *(source + (x + 1));
                        *(target + (z + 2)) = *(source + (x + 2));
                        *(target + (z + 3)) = byte.MaxValue;
                    }
                    z += pixel2;

                    // This ends the animation as soon as the current step has reached the last
                    // source column.
                    end = x + pixel1 > (bSrc.Width * pixel1) || cancelanimation == true;
                    if (end)
                    {
                        break;
                    }
                }
            }

            linenumber += padsrc;

            return end;
        }

        //Animación de aparición diagonal desde la esquina superior izquierda
        private unsafe bool AnimateImageLeftTop(BitmapData bSrc, BitmapData bDest)
        {
            bool end = false;

            int pixel1 = GetPixelSize(bSrc);
            int pixel2 = GetPixelSize(bDest);

            if (pixel1 == -1)
            {
                return true;
            }

            for (int y = 0; y < linenumber; y++)
            {
                // The reveal only ends after enough rows have been walked to cover the larger of
                // the two sides. Rows past the height are skipped, not read.
                int mostextst = Math.Max(bSrc.Width, bSrc.Height);

                end = cancelanimation == true || y >= mostextst;
                if (end)
                {
                    break;
                }

                if (y < bSrc.Height)
                {
                    byte* source = (byte*)bSrc.Scan0 + (y * bSrc.Stride);
                    byte* target = (byte*)bDest.Scan0 + (y * bDest.Stride);

                    for (int x = 0, z = 0; x < (linenumber * pixel1); x += pixel1, z += pixel2)
                    {
                        end = x >= (bSrc.Width * pixel1) || cancelanimation == true;
                        if (end)
                        {
                            break;
                        }

                        if (x < (bSrc.Width * pixel1))
                        {
                            *(target + z) = *(source + x);
                            *(target + (z + 1)) = *(source + (x + 1));
                            *(target + (z + 2)) = *(source + (x + 2));
                            *(target + (z + 3)) = byte.MaxValue;
                        }

                        // The last column of a row ends the animation only on the last row, so
                        // a tall image goes on until its lower rows are drawn too.
                        if (x + pixel1 >= (bSrc.Width * pixel1) || cancelanimation == true)
                        {
                            end = y + 1 >= bSrc.Height || cancelanimation == true;
                            break;
                        }
                    }
                }
            }
            // LeftTop ignores StepMode and always grows by incpixel * pixel size. linenumber is
            // then used both as a row count and as a byte width, so with incpixel 5 and 4-byte
            // pixels the region is 20 rows by 5 pixels after the first step. The first call copies
            // nothing because linenumber starts at 0.
            linenumber += (incpixel * pixel1);

            return end;
        }
        
        //Realiza el paso de animación, posible que pase al siguiente estado dependiedono del modo na animación
        //o se quede en el mismo pero pidiendo redibujar el objeto. 
        private bool AnimateImage()
        {
            bool endanimation = false;

            try
            {
                lock (syncObj)
                {
                    BitmapData bdSrc = null;
                    BitmapData bdDest = null;

                    try
                    {
                        bdSrc = LockSource();
                        bdDest = LockDestin();

                        if (bdSrc != null && bdDest != null)
                        {
                            switch (animatetype)
                            {
                                case AnimateType.Vertical:
                                    endanimation = AnimateImageVertical(bdSrc, bdDest);
                                    break;

                                case AnimateType.Horizontal:
                                    endanimation = AnimateImageHorizontal(bdSrc, bdDest);
                                    break;

                                case AnimateType.LeftTop:
                                    endanimation = AnimateImageLeftTop(bdSrc, bdDest);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                    finally
                    {
                        // Both bitmaps are unlocked even on failure. Each unlock helper ignores
                        // null, which covers a lock that was never taken.
                        UnLockSource(bdSrc);
                        UnLockDestin(bdDest);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return endanimation;
        }
        private void MemoryCleanup()
        {
            lock (syncObj)
            {
                // This disposes the control's current Image. Callers pass their image through
                // StartAnimation, which assigns a copy, so only that copy is disposed.
                if (Image != null)
                {
                    Image.Dispose();
                    Image = null;
                }
                if (bitmap != null)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
            }
        }
        #endregion

        #region Unlock / Lock / utils
        private void UnLockSource(BitmapData bdSrc)
        {
            if (bdSrc != null)
            {
                //Prepara el objeto bitmap para mostrar la imagen animada (no se puede acceder a Image.Dibujarlo al mismo tiempo)
                Bitmap iarrImage = Image as Bitmap;

                //Prepara la imagen origen para acceder a sus bits
                iarrImage.UnlockBits(bdSrc);
            }
        }


        private void UnLockDestin(BitmapData bdDst)
        {
            if (bdDst != null)
            {
                //Desbloquea el acceso a sus bitmap
                bitmap.UnlockBits(bdDst);
            }
        }

        /// <summary>
        /// This casts Image to Bitmap, which holds because StartAnimation always assigns a new
        /// Bitmap.
        /// </summary>
        private BitmapData LockSource()
        {
            if (Image != null)
            {
                //Prepara el objeto bitmap para mostrar la imagen animada (no se puede acceder a Image.Dibujarlo al mismo tiempo)
                Bitmap iarrImage = Image as Bitmap;

                //Prepara la imagen origen para acceder a sus bits
                BitmapData bdSrc = iarrImage.LockBits(new Rectangle(0, 0, iarrImage.Width, iarrImage.Height), ImageLockMode.ReadOnly, iarrImage.PixelFormat);

                return bdSrc;
            }
            return null;
        }

        private BitmapData LockDestin()
        {
            if (bitmap != null)
            {
                //Prepara el acceso en lectura y escritura al bitmap destino
                BitmapData bDest = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
                return bDest;
            }
            return null;
        }

        private int GetImageNumBytes(BitmapData bdImage)
        {
            return (bdImage.Width * bdImage.Height * GetPixelSize(bdImage));
        }

        /// <summary>
        /// Returns bytes per pixel, or -1 for formats not listed. Callers treat -1 as nothing to
        /// draw, and the animation routines then report the animation as finished.
        /// </summary>
        private int GetPixelSize(BitmapData bd)
        {
            switch (bd.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                    return 2;
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
                    return 2;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    return 3;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                    return 4;
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                    return 1;
                case System.Drawing.Imaging.PixelFormat.Alpha:
                    return 2;
                case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
                    return 2;
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                    return 4;
                case System.Drawing.Imaging.PixelFormat.Extended:
                    return 2;
                case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
                    return 1;
                case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
                    return 6;
                case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
                    return 8;
                case System.Drawing.Imaging.PixelFormat.PAlpha:
                    return 3;
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    return 4;
                case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
                    return 8;
                default:
                    break;
            }
            return -1;
        }
        #endregion

        #region OVERRIDES
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing holds the same lock as the thread, so the bitmap is never disposed or locked
            // for bits while it is painted.
            lock (syncObj)
            {
                if (bitmap != null)
                {
                    Rectangle sourceRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    Rectangle targetRect = new Rectangle(0, 0, Width, Height);
                    //Calcular aquí el rectanguloDestin para que la imagen se centre en el control
                    Rectangle dest = ScaleToFit(sourceRect, targetRect);

                    e.Graphics.DrawImage(bitmap, //la imagen
                        dest, // rectangulo de destin (centrado)
                        0,0, //x,y en imagen fuente
                        bitmap.Width, //width en imagen fuente
                        bitmap.Height, //height en imagen fuente 
                        GraphicsUnit.Pixel);
                }
            }
        }

        private Rectangle ScaleToFit(Rectangle source, Rectangle target)
        {
            // The offset is half the leftover space on each axis, which centres the image.
            return new Rectangle(
                // calculate point to place image
                Point.Add(
                    new Point(
                        Math.Abs(
                            Size.Round(
                                ScaleToFit(source.Size, target.Size)
                            ).Width - target.Width
                        ) / 2,
                        Math.Abs(
                            Size.Round(
                                ScaleToFit(source.Size, target.Size)
                            ).Height - target.Height
                        ) / 2
                    ), 
                    new Size(target.Location)
                ),
                // calculate size
                Size.Round(
                    ScaleToFit(source.Size, target.Size)
                )
            );
        }

        private SizeF ScaleToFit(Size source, Size target)
        {
            // The larger of the two ratios is used so that the image fits inside the control in
            // both dimensions, keeping its aspect ratio. Smaller images are scaled up. For
            // example, 400x200 into 200x200 gives factor 2, a 200x100 result, and an offset of
            // (0,50).
            float ScaleFactor = Math.Max(
		        (float)source.Width / target.Width,
		        (float)source.Height / target.Height
            );

            //return scaled source
            return new SizeF(
                (float)source.Width / ScaleFactor,
                (float)source.Height / ScaleFactor
            );
        }

        #endregion

        /// <devdoc>
        /// Required method for Designer support.
        /// </devdoc>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
