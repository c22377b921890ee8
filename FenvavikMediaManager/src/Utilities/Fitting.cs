using System;
using System.Drawing;

namespace Fenvavik.MediaManager.Utilities
{
    /// <summary>
    /// Fits a size into a frame keeping its aspect ratio.
    /// </summary>
    public sealed class Fitting
    {
        private Fitting()
        {
        }

        /// <summary>
        /// Gets the largest size with the aspect ratio of <paramref name="size"/> that fits in
        /// <paramref name="frame"/>; with <see cref="FittingOptions.Preserve"/> a size that already
        /// fits is kept as it is instead of enlarged.
        /// </summary>
        public static Size FitFrame(Size frame, Size size, FittingOptions options)
        {
            if (size.Width < 1 || size.Height < 1)
                return Size.Empty;

            if (options == FittingOptions.Preserve && size.Width <= frame.Width && size.Height <= frame.Height)
                return size;

            double scale = Math.Min((double)frame.Width / size.Width, (double)frame.Height / size.Height);
            return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
        }
    }
}
