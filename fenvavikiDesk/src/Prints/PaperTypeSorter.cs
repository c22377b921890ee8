/*
 * Orders Print objects by a fixed paper-surface rank for non-generic sorts, reading each IdPapel
 * as a surface enum value. Compare casts the id to the enum, maps it through SortSurface to a rank
 * from 1 to 16, and orders ascending, so lower ranks come first. A null or non-Print argument
 * makes the pair compare equal.
 */
using System;
using System.Collections;

using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
	public class PaperTypeSorter : IComparer
	{

        /// <summary>
        /// Fixed order: Mate, Brillo, Semibrillo and Metalico take ranks 1 to 4, the other listed
        /// surfaces take 5 to 15, and any other value takes 16.
        /// </summary>
        private int SortSurface(PRBDManager.PaperSurfaces.enumPaperSurfaces surface)
        {
            switch (surface)
            {
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Mate:         
                    return 1;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Brillo:
                    return 2;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Semibrillo:
                    return 3;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Metalico:
                    return 4;

                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir00:
                    return 5;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir01:
                    return 6;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Vinilo:
                    return 7;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir03:
                    return 8;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.Ratsstuch:
                    return 9;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir05:
                    return 10;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir06:
                    return 11;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir07:
                    return 12;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir08:
                    return 13;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir09:
                    return 14;
                case PRBDManager.PaperSurfaces.enumPaperSurfaces.SinDefinir12:
                    return 15;

                // An id that matches no listed member ranks 16, after every named surface.
                default:
                    return 16;
            }
        }

        int IComparer.Compare(Object o1, Object o2)
		{
			if (o1 != null && o2 != null && o1 is Print && o2 is Print)
			{
				Print p1 = (Print)o1;
				Print p2 = (Print)o2;

                // Raw ids start as the sort keys, and each is replaced by its rank once its own
                // mapping completes.
                int idP1 = p1.IdPapel;
                int idP2 = p2.IdPapel;

                try
                {
                    PRBDManager.PaperSurfaces.enumPaperSurfaces s1 = (PRBDManager.PaperSurfaces.enumPaperSurfaces)p1.IdPapel;
                    PRBDManager.PaperSurfaces.enumPaperSurfaces s2 = (PRBDManager.PaperSurfaces.enumPaperSurfaces)p2.IdPapel;

                    idP1 = SortSurface(s1);
                    idP2 = SortSurface(s2);
                }
                catch { }

                // Example: a Mate print (rank 1) against a Brillo print (rank 2) returns -1, so
                // the Mate print sorts first.
                if (idP1 > idP2)
                    return 1;
                else if (idP1 < idP2)
                    return -1;	
			}
			return 0;
		}
    }
}
