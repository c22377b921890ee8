/*
 * Holds counts over NbCells cells plus a cumulative array. DataOffset and Scale map raw values to
 * fractional cell positions. The copy constructor deep-copies both arrays but shares the display
 * form. LocalMaxs finds peak cells. Display opens a HistoFrom window on this histogram and stores
 * the sheets, input data and convergence flag passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace PictureDispatcher
{
    public class Histogram
    {
        private HistoFrom FormHisto = null;

        public int[] Histo = null;
        public int[] HistoCum = null;
        public int NbCells = 0;
	    public int NbElements = 0;

        public ArrayList InputData;
        public ArrayList CreatedSheets;
        public bool Algoconvergence; 
        public int DataOffset = 0;
        public float Scale = 0;


        /// <summary>
        /// The new arrays are sized from NbCells, so the source arrays must not be longer, or
        /// CopyTo throws. InputData, CreatedSheets and Algoconvergence are not copied.
        /// </summary>
        public Histogram(Histogram ToCopy)
        {
            NbCells = ToCopy.NbCells;
            NbElements = ToCopy.NbElements;
            FormHisto = ToCopy.FormHisto;
            DataOffset = ToCopy.DataOffset;
            Scale = ToCopy.Scale;

            Histo = new int[NbCells];
            HistoCum = new int[NbCells];

            ToCopy.Histo.CopyTo(Histo, 0);
            ToCopy.HistoCum.CopyTo(HistoCum, 0);
        }

        /// <summary>
        /// Example: Date 130, DataOffset 100 and Scale 10 give 3.0. A Scale of 0 returns 0.
        /// </summary>
        public float RealCellPosition(int Date)
        {
            if (Scale != 0)
            {
                return ((Date - DataOffset) / Scale);
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Reports the last cell of each rise that is followed by a fall. Equal neighbours leave
        /// the state unchanged, so a flat top reports its last cell. {1,3,3,2,4} gives [2,4].
        /// Because the scan starts as if rising, a leading fall reports cell 0. With NbCells 0 the
        /// result is [-1].
        /// </summary>
        public ArrayList LocalMaxs()
        {
            ArrayList ReturnV = new ArrayList();
            bool Potential = true;

            for (int i = 1; i < NbCells; i++)
            {
                if (Histo[i] < Histo[i-1])
                {
                    if (Potential)
                    {
                        ReturnV.Add(i - 1);
                    }
                    Potential = false;
                }
                else if (Histo[i] > Histo[i-1])
                {
                    Potential = true;
                }
            }
            if (Potential)
            {
                ReturnV.Add(NbCells - 1);
            }
            return ReturnV;
        }


        public void Display(ArrayList Sheets, ArrayList Data, bool Status)
        {
            FormHisto = new HistoFrom(this);

            // PreDrawHisto must run before Show so that the first paint finds the data ready.
            FormHisto.PreDrawHisto(Histo);

            InputData = Data;
            CreatedSheets = Sheets;
            Algoconvergence = Status;

            FormHisto.Show();
            FormHisto.BringToFront();
        }
    }
}
