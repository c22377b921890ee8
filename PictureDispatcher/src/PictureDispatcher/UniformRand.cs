/*
 * Randomize draws a normally distributed value using the polar Box-Muller method. RandomInt draws
 * a uniform integer. Both share one static Random.
 */
using System;

namespace PictureDispatcher
{
    class UniformRand
    {
        static Random autoRand = new Random();

        public static double Randomize(double ValeurMoyenne, double Variance)
        {
            double x1;
            double x2;
            double w;
            double y1;
            double y2;
            double RealVariance = Variance;

            // A variance of 0 is treated as 2.
            if (RealVariance == 0)
            {
                RealVariance = 2;
            }

            do
            {
                x1 = autoRand.NextDouble();
                x2 = autoRand.NextDouble();

                x1 = 2 * x1 - 1;
                x2 = 2 * x2 - 1;
                w = x1 * x1 + x2 * x2;
            } while ((w >= 1) || (w == 0));

            y1 = x1 * Math.Sqrt(-2 * Math.Log(w) / w);
            y2 = x2 * Math.Sqrt(-2 * Math.Log(w) / w);

            // Both y1 and y2 are standard normal; one is picked at random and the other is
            // discarded.
            if (autoRand.NextDouble() > 0.5)
            {
                return ValeurMoyenne + Math.Sqrt(RealVariance) * y1;
            }
            else
            {
                return ValeurMoyenne + Math.Sqrt(RealVariance) * y2;
            }
        }

        public static int RandomInt(int MinVal, int MaxVal)
        {
            if (MaxVal <= MinVal)
            {
                return MinVal;
            }
            // The upper bound is exclusive: RandomInt(1,4) yields 1, 2 or 3.
            return (autoRand.Next(MinVal, MaxVal));
        }

    }
}
