using System;

namespace PictureDispatcher
{
	/// <summary>
	/// Pseudo normal/uniform random functions (both based on C#'s Random)
	/// </summary>
	internal class UniformRand
	{
		/// <summary>
		/// One shared generator for all calls, so rapid successive calls do not reuse a time-based
		/// seed; Random instances are not thread-safe.
		/// </summary>
		private static Random autoRand = new Random();

		/// <summary>
		/// Uniform random integer in [MinVal;MaxVal[
		/// </summary>
		/// <param name="MinVal">Min value, included</param>
		/// <param name="MaxVal">Max value, excluded</param>
		/// <returns>The random value, or MinVal when MaxVal is not above it.</returns>
		public static int RandomInt(int MinVal, int MaxVal)
		{
			// An empty or reversed range returns MinVal instead of letting Random.Next throw.
			if (MaxVal <= MinVal)
				return MinVal;
			return (int)(autoRand.Next(MinVal, MaxVal));
		}
		
		// Renvoit une valeur binormale par Box-Muller
		/// <summary>
		/// Normal random value by the polar Box-Muller method.
		/// </summary>
		/// <param name="ValeurMoyenne">Mean value</param>
		/// <param name="Variance">Variance (2 is used when 0)</param>
		/// <returns>The random value.</returns>
		public static double Randomize(double ValeurMoyenne, double Variance)
		{
			// A zero variance is replaced by 2, so this never returns exactly the mean.
			if (Variance == 0)
				Variance = 2;
			double v1, v2, s;
			do
			{
				double rd1 = autoRand.NextDouble();
				double rd2 = autoRand.NextDouble();
				v1 = 2*rd1-1;
				v2 = 2*rd2-1;
				s = v1*v1 + v2*v2;
			} while(s >= 1 || s == 0);
			double Result1 = v1*Math.Sqrt(-2*Math.Log(s)/s);
			double Result2 = v2*Math.Sqrt(-2*Math.Log(s)/s);
			// Both normal values are produced, and a coin flip picks which to return; the other is
			// discarded.
			if (autoRand.NextDouble() >0.5)
				return ValeurMoyenne + Math.Sqrt(Variance)*Result1;
			else
				return ValeurMoyenne + Math.Sqrt(Variance)*Result2;
		}
	}
}
