using System;

namespace Fenvavik.MediaManager.Utilities
{
    /// <summary>Provides unit conversion functions and frequently used
    /// mathematical constants.</summary>
    public sealed class UnitsUtils
    {
        /// <summary>Mm per inch (double precision).</summary>
        public static readonly double InchToMmDouble = 25.4;
        /// <summary>Mm per inch (single precision).</summary>
        public static readonly float InchToMmSingle = 25.4F;

        /// <summary>Inches per mm (double precision).</summary>
        public static readonly double MmToInchDouble = 0.03937007874015748;
        /// <summary>Inches per mm (single precision).</summary>
        public static readonly float MmToInchSingle = 0.03937008F;
        
        /// <summary>Radians to degrees (double precision).</summary>
        public static readonly double RadToDeg = 180.0 / Math.PI;

        /// <summary>Degrees to radians (double precision).</summary>
        public static readonly double DegToRad = Math.PI / 180.0;

        private UnitsUtils() {}


        /// <summary>Converts length in inches to length in millimiters, rounding to the
        /// nearest millimiter.</summary>
        public static int InchToMmInt(int inch) {
            // Adding 0.5 before truncation rounds to nearest only for non-negative values; -1 inch
            // gives -24, not -25.
            return (int)(0.5 + InchToMmDouble * inch);
        }
        /// <summary>Converts length in inches to length in millimiters, rounding to the
        /// nearest millimiter.</summary>
        public static int InchToMmInt(double inch) {
            // Same half-up rounding; 1.5 inches gives 38.1 + 0.5, truncated to 38.
            return (int)(0.5 + InchToMmDouble * inch);
        }
        /// <summary>Converts length in inches to length in millimiters.</summary>
        public static double InchToMmDbl(double inch) {
            return InchToMmDouble * inch;
        }
        /// <summary>Converts length in inches to length in millimiters.</summary>
        public static float InchToMmFlt(float inch) {
            return InchToMmSingle * inch;
        }

        /// <summary>Converts length in millimiters to length in inches, rounding to the
        /// nearest inch.</summary>
        public static int MmToInchInt(int mm) {
            // 100 mm gives 3.937 + 0.5 = 4.437, truncated to 4 inches.
            return (int)(0.5 + MmToInchDouble * mm);
        }
        /// <summary>Converts length in millimiters to length in inches, rounding to the
        /// nearest inch.</summary>
        public static int MmToInchInt(double mm) {
            return (int)(0.5 + MmToInchDouble * mm);
        }
        /// <summary>Converts length in millimiters to length in inches.</summary>
        public static double MmToInchDbl(double mm) {
            return MmToInchDouble * mm;
        }
        /// <summary>Converts length in millimiters to length in inches.</summary>
        public static float MmToInchFlt(float mm) {
            return MmToInchSingle * mm;
        }


        /// <summary>Converts length in pixels to length in mm, given the
        /// specified resolution.</summary>
        public static float PixToMmFlt(float pix, float dpi) {
            // A dpi of 0 gives infinity or NaN rather than an exception.
            return InchToMmSingle * pix / dpi;
        }
        /// <summary>Converts length in pixels to length in mm, given the specified
        /// resolution.</summary>
        public static double PixToMmDbl(double pix, double dpi) {
            return InchToMmDouble * pix / dpi;
        }

        /// <summary>Converts length in millimiters to length in pixels, given the
        /// specified resolution.</summary>
        public static float MmToPixFlt(float mm, float dpi) {
            // 25.4 mm at 300 dpi gives roughly 300 pixels.
            return MmToInchSingle * mm * dpi;
        }
        /// <summary>Converts length in millimiters to length in pixels, given the specified
        /// resolution.</summary>
        public static double MmToPixDbl(double mm, double dpi) {
            return MmToInchDouble * mm * dpi;
        }


        /// <summary>Normalizes the specified angle nad returns a new angle that is in
        /// the range [-360, 360].</summary>
        public static float NormalizeAngleFlt(float angle) {
            // The % operator keeps the sign of the input, so -450 gives -90 and 720 gives 0; a
            // value already inside (-360, 360) is returned as is.
            if (Math.Abs(angle) >= 360)
                return angle % 360;
            return angle;
        }
        /// <summary>Normalizes the specified angle nad returns a new angle that is in the
        /// range [-360, 360].</summary>
        public static double NormalizeAngleDbl(double angle) {
            if (Math.Abs(angle) >= 360)
                return angle % 360;
            return angle;
        }

    }
}
