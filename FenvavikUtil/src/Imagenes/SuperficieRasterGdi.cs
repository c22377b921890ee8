namespace Fenvavik.Util.Imagenes
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Representa una superficie de raster a base de <see cref="System.Drawing.Image"/>
    /// </summary>
    /// <summary xml:lang="es">
    /// Representa una superficie de raster a base de <see cref="System.Drawing.Image"/>
    /// </summary>
    public sealed class SuperficieRasterGdi : ISuperficieRaster, IDisposable, ICloneable
    {
        /// <summary>
        /// Imagen de la superficie
        /// </summary>
        /// <summary xml:lang="es">
        /// Imagen de la superficie
        /// </summary>
        Image imagenGdi;
        /// <summary>
        /// Indica si se debe de efectuar el dispose
        /// </summary>
        /// <summary xml:lang="es">
        /// Indica si se debe de efectuar el dispose
        /// </summary>
        bool efectuarDispose;
        /// <summary>
        /// Indica si ha sido destruido el objeto
        /// </summary>
        /// <summary xml:lang="es">
        /// Indica si ha sido destruido el objeto
        /// </summary>
        bool isDisposed;
        /// <summary>
        /// Crea una nueva instancia de esta clase.
        /// </summary>
        /// <summary xml:lang="es">
        /// Crea una nueva instancia de esta clase.
        /// </summary>
        public SuperficieRasterGdi(Image imagenGdi, bool efectuarDispose)
        {
            // A null image is accepted. The surface then reports EsValida false and its size,
            // format and resolution getters return their empty or zero values.
            this.imagenGdi = imagenGdi;
            this.efectuarDispose = efectuarDispose;
        }

        /// <summary>
        /// Clona explícitamente el objeto
        /// </summary>
        /// <summary xml:lang="es">
        /// Clona explícitamente el objeto
        /// </summary>
        public object Clone()
        {
            // The disposed check runs first, so a disposed surface raises ObjectDisposedException
            // rather than the generic invalid-surface error.
            if (IsDisposed)
                throw new ObjectDisposedException("SuperficieRasterGdi");

            if (!EsValida)
                throw new InvalidOperationException("La superficie no es válida.");

            // The clone is a separate GDI+ image owned by the new surface, so it is created with
            // efectuarDispose true and is freed when the clone is disposed, whatever the
            // original's flag.
            return new SuperficieRasterGdi((Image)this.imagenGdi.Clone(), true);
        }

        /// <summary>
        /// Realiza las tareas definidas de liberación o restablecimiento de recursos no administrados asociados.
        /// </summary>
        /// <summary xml:lang="es">
        /// Realiza las tareas definidas de liberación o restablecimiento de recursos no administrados asociados.
        /// </summary>
        public void Dispose()
        {
            // Repeated calls do nothing, so Dispose is idempotent. There is no finalizer, so an
            // owned image is freed only when Dispose is called.
            if (!this.isDisposed)
            {
                // With efectuarDispose false the caller keeps ownership of the image, so it is
                // neither disposed nor cleared. The surface still becomes invalid because
                // isDisposed is set below.
                if (this.efectuarDispose && this.imagenGdi != null)
                {
                    this.imagenGdi.Dispose();
                    this.imagenGdi = null;
                }

                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Indica si ha sido destruido el objeto
        /// </summary>
        /// <summary xml:lang="es">
        /// Indica si ha sido destruido el objeto
        /// </summary>
        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        /// <summary>
        /// Obtiene si la imagen es válida (no es null y no se han liberado sus recursos).
        /// </summary>
        /// <summary xml:lang="es">
        /// Obtiene si la imagen es válida (no es null y no se han liberado sus recursos).
        /// </summary>
        public bool EsValida
        {
            // Every getter depends on this check, so after Dispose or with a null image they
            // return Size.Empty, 0 or PixelFormat.Undefined instead of throwing.
            get { return !this.isDisposed && this.imagenGdi != null; }
        }

        /// <summary>
        /// Dimensiones de la superficie
        /// </summary>
        /// <summary xml:lang="es">
        /// Dimensiones de la superficie
        /// </summary>
        public Size Size
        {
            get { return EsValida ? this.imagenGdi.Size : Size.Empty; }
        }

        /// <summary>
        /// Ancho de la superficie
        /// </summary>
        /// <summary xml:lang="es">
        /// Ancho de la superficie
        /// </summary>
        public int Width
        {
            get { return EsValida ? this.imagenGdi.Width : 0; }
        }

        /// <summary>
        /// Alto de la superficie
        /// </summary>
        /// <summary xml:lang="es">
        /// Alto de la superficie
        /// </summary>
        public int Height
        {
            get { return EsValida ? this.imagenGdi.Height : 0; }
        }

        /// <summary>
        /// Obtiene el rectangulo envolvente de la superficie.
        /// </summary>
        public Rectangle Bounds
        {
            get { return EsValida ? new Rectangle(Point.Empty, this.imagenGdi.Size) : Rectangle.Empty; }
        }

        /// <summary>
        /// Formato de pixel.
        /// </summary>
        /// <summary xml:lang="es">
        /// Formato de pixel.
        /// </summary>
        public PixelFormat PixelFormat
        {
            get { return EsValida ? this.imagenGdi.PixelFormat : PixelFormat.Undefined; }
        }

        /// <summary>
        /// Resolución horizontal en puntos por pulgada de la superficie.
        /// </summary>
        /// <summary xml:lang="es">
        /// Resolución horizontal en puntos por pulgada de la superficie.
        /// </summary>
        public float HorizontalResolution
        {
            get { return EsValida ? this.imagenGdi.HorizontalResolution : 0; }
        }

        /// <summary>
        /// Resolución vertical en puntos por pulgada de la superficie.
        /// </summary>
        /// <summary xml:lang="es">
        /// Resolución vertical en puntos por pulgada de la superficie.
        /// </summary>
        public float VerticalResolution
        {
            get { return EsValida ? this.imagenGdi.VerticalResolution : 0; }
        }

        /// <summary>
        /// Indica si la superficie está respaldada por un <see cref="SuperficieRasterNativa"/>
        /// </summary>
        /// <summary xml:lang="es">
        /// Indica si la superficie está respaldada por un <see cref="SuperficieRasterNativa"/>
        /// </summary>
        public bool EsNativa
        {
            // This surface is always backed by a GDI+ image, never by a SuperficieRasterNativa.
            get { return false; }
        }

        /// <summary>
        /// Obtiene la imagen como un objeto de tipo <see cref="Bitmap"/>.
        /// </summary>
        /// <summary xml:lang="es">
        /// Obtiene la imagen como un objeto de tipo <see cref="Bitmap"/>.
        /// </summary>
        /// <returns>Imagen</returns>
        public Bitmap ObtenerBitmapGdi()
        {
            if (IsDisposed)
                throw new ObjectDisposedException("SuperficieRasterGdi");

            if (!EsValida)
                throw new InvalidOperationException("La superficie no es válida.");

            // Only a cast: the caller gets this surface's own instance, not a copy, so disposing
            // this surface with efectuarDispose true also frees the returned bitmap. An Image that
            // is not a Bitmap, such as a Metafile, throws InvalidCastException here.
            return (Bitmap)this.imagenGdi;
        }
    }
}
