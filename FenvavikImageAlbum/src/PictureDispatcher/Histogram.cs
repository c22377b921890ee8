using System;
using System.Collections;

namespace PictureDispatcher
{
	/// <summary>
	/// A histogram of the repartion of a population.
	/// It was designed to take into account periodic features, to be able to separate individuals who are regrouped in a same bar but belongs to two consecutive period of the histogram.
	/// </summary>
	public class Histogram
	{
		/// <summary>
		/// Data in the order of input.
		/// It is stored to be able to iterate on a histogram more than once, or to have access to, we insist: the order of input of the data.
		/// </summary>
		public ArrayList InputData;
		/// <summary>
		/// Histogram values.
		/// </summary>
		public int[] Histo;
		/// <summary>
		/// Histogram cumulative values.
		/// </summary>
		public int[] HistoCum;
		/// <summary>
		/// Number of cells is the histogram.
		/// </summary>
		public int NbCells;
		/// <summary>
		/// Numbers of elements in the population.
		/// </summary>
		public int NbElements;
		/// <summary>
		/// offset between the mini value allowed by a "time" and the one actually in the histogram.
		/// </summary>
		public int DataOffset;
		/// <summary>
		/// Scale of the histogram.
		/// </summary>
		public float Scale;
		/// <summary>
		/// Attribute used, after the algo is done, to store the sheets created (type SheetInfo)
		/// </summary>
		public ArrayList CreatedSheets;
		/// <summary>
		/// Attribute used to store whether or not the algoritm behind the data filling the histogramm has converged.
		/// </summary>
		public bool Algoconvergence;

		/// <summary>
		/// Builds the histogram of a sorted list of timestamps over NbCells cells: the first
		/// timestamp is the offset and each cell spans Scale time units.
		/// </summary>
		/// <param name="Data">Sorted list of timestamps.</param>
		/// <param name="NbCells">Number of cells of the histogram.</param>
		/// <param name="KeepInput">Keeps the list in InputData to iterate on it again.</param>
		public Histogram(ArrayList Data, int NbCells, bool KeepInput)
		{
			if (NbCells < 1)
				NbCells = 1;
			this.NbCells = NbCells;
			this.NbElements = Data.Count;
			this.Histo = new int[NbCells];
			this.HistoCum = new int[NbCells];
			this.CreatedSheets = new ArrayList();
			if (KeepInput)
				this.InputData = Data;
			if (Data.Count == 0)
				return;
			int First = (int)Data[0];
			int Last = (int)Data[Data.Count - 1];
			this.DataOffset = First;
			this.Scale = (float)(Last - First) / NbCells;
			foreach (int Date in Data)
			{
				int Cell = (this.Scale != 0) ? (int)((Date - First) / this.Scale) : 0;
				if (Cell >= NbCells)
					Cell = NbCells - 1;
				this.Histo[Cell]++;
			}
			int Sum = 0;
			for (int i = 0; i < NbCells; i++)
			{
				Sum += this.Histo[i];
				this.HistoCum[i] = Sum;
			}
		}

		/// <summary>
		/// Wanted to be a copy contructor, but finally redefined all the values one by one.
		/// </summary>
		/// <param name="ToCopy">The histogram to copy.</param>
		public Histogram(Histogram ToCopy)
		{
			// These resets are overwritten just below; InputData, CreatedSheets and
			// Algoconvergence are not copied and stay at their defaults.
			this.Histo = null;
			this.HistoCum = null;
			this.NbCells = 0;
			this.NbElements = 0;
			this.DataOffset = 0;
			this.Scale = 0;
			this.NbCells = ToCopy.NbCells;
			this.NbElements = ToCopy.NbElements;
			this.DataOffset = ToCopy.DataOffset;
			this.Scale = ToCopy.Scale;
			// New arrays are allocated so the copy's bars can change without touching the source;
			// ToCopy.Histo and HistoCum must hold at least NbCells values.
			this.Histo = new int[this.NbCells];
			this.HistoCum = new int[this.NbCells];
			ToCopy.Histo.CopyTo(this.Histo, 0);
			ToCopy.HistoCum.CopyTo(this.HistoCum, 0);
		}

		/// <summary>
		/// Another method that tries to define if data filling a Histogram instance is unimodal. 
		/// </summary>
		/// <returns>The set of boundaries between two groups of bars in the histogram.</returns>
		public ArrayList LocalMaxs()
		{
			ArrayList ResTab = new ArrayList();
			// Starting true means a histogram that falls from its first bar reports bar 0 as a
			// peak.
			bool InBar = true;
			for (int i=1; i < this.NbCells; i++)
			{
				// A drop ends a rising or flat run; only the first drop after a rise records a
				// peak, so a plateau is reported at its last bar. For bars 1,3,3,2,5 the peaks are
				// 2 and 4.
				if (this.Histo[i] < this.Histo[i-1])
				{
					if (InBar)
						ResTab.Add(i-1);
					InBar = false;
				}
				else if (this.Histo[i] > this.Histo[i-1])
				{
					// Equal neighbours leave the state unchanged, so flat stretches neither start
					// nor end a run.
					InBar = true;
				}
			}
			// A run still rising or flat at the end places a peak on the last bar; with a single
			// cell the result is just index 0.
			if (InBar)
				ResTab.Add(this.NbCells-1);
			return ResTab;
		}


		/// <summary>
		/// Giving the bar indice of a certain date/time, and computes where it sould correspond on the data scale.
		/// </summary>
		/// <param name="Date">The position of having to find, in the initial data scale.</param>
		/// <returns>The cell position, or 0 when the scale is 0.</returns>
		public float RealCellPosition(int Date)
		{
			// Result is fractional: with offset 100 and scale 10, date 125 maps to 2.5.
			if (this.Scale != 0)
				return (Date-this.DataOffset) / this.Scale;
			else
				return 0;
		}
	}
}
