using System;
using System.Collections;

namespace PictureDispatcher
{
	/// <summary>
	/// Algo is used to dispatch the pictures on an album respecting distribution and chronological order (if needed)
	/// </summary>
	public partial class Algo
	{
		/// <summary>
		/// DEPRECATED this field is used by the recurse method.
		/// </summary>
		public float NbPictsPerSheet;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int MinNbPictsPerSheet;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int MaxNbPictsPerSheet;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int AbsoluteMinNbPictsPerSheet;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int AbsoluteMaxNbPictsPerSheet;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int MinNbPictsInEvent;
		/// <summary>
		/// DEPRECATED
		/// </summary>
		public int MaxNbPictsInEvent;
		/// <summary>
		/// <para>0 -> distribution</para>
		/// <para>1 ->Albumbasic</para>
		/// </summary>
		public int AlgoMode;
		/// <summary>
		/// Used to determine if a neighboor can be closer for recursive calls
		/// DEPRECATED
		/// </summary>
		public bool CloserInTimeNeighboor;
		/// <summary>
		/// Used to determine how to make clusters of images on a sheet
		/// DEPRECATED
		/// </summary>
		public bool SheetCreationGlobalMethod;
		/// <summary>
		/// Used to merge local area while making groups
		/// DEPRECATED
		/// </summary>
		public bool SheetFusionGlobalMethod;
		/// <summary>
		/// Contains the histogram grain.
		/// </summary>
		public int HistoGrain;
		/// <summary>
		/// Contains a list of all the areas of the histogram.
		/// </summary>
		public ArrayList ListAreas;
		/// <summary>
		/// Contains a list of the local maxima of the histogram.
		/// </summary>
		public ArrayList ListMaxs;
		/// <summary>
		/// Contains the treshold used to find local maxima.
		/// </summary>
		public float Threshold;
		/// <summary>
		/// Contains a list of the holes.
		/// </summary>
		public ArrayList Holes;
		/// <summary>
		/// Contains the default album distribution.
		/// </summary>
		public ArrayList Groups;
		/// <summary>
		/// Contains the number of sheets in the album.
		/// </summary>
		public int NbSheets;
		/// <summary>
		/// Current data list DEPRECATED ?
		/// </summary>
		public ArrayList CrntData;
		/// <summary>
		/// (INTERNAL) Contains the current histogram.
		/// </summary>
		Histogram MyHisto;
		/// <summary>
		/// (INTERNAL) Internal zoom level
		/// </summary>
		int ZoomLevel;
		/// <summary>
		/// (INTERNAL) <para>0 -> nothing done yet</para>
		/// <para>1 -> Not enough pictures to sastisfy minimum number of images per sheet</para>
		/// <para>2 -> too many images for too less sheets</para>
		/// </summary>
		public int Status;
		/// <summary>
		/// (INTERNAL) Contains the initial image timestamp.
		/// </summary>
		public ArrayList InitialData;
		/// <summary>
		/// contains the unmodified (by Merge areas) image timestamp. (used by chronological dispatch)
		/// </summary>
		public ArrayList InvariantData;
		/// <summary>
		/// (INTERNAL) Contains the initial histogram
		/// </summary>
		Histogram InitialHisto;
		/// <summary>
		/// (INTERNAL) Contains the linking histogram to the images.
		/// </summary>
		Histogram LinkingHisto;

		/// <summary>
		/// Constructor for Album-basic
		/// </summary>
		/// <param name="fMinNbPictsInEvent">Minimum number of pictures to split an event in two.</param>
		/// <param name="fMaxNbPictsInEvent">Maximum number of pictures pecollection of group. If unsure, pass zero.</param>
		public Algo( int fMinNbPictsInEvent, int fMaxNbPictsInEvent )
		{
			Threshold = 0;
			HistoGrain = 0;
			ZoomLevel = 1;
			Status = 0;
			NbSheets = 0;
			NbPictsPerSheet = 0;
			AbsoluteMinNbPictsPerSheet = 0;
			AbsoluteMaxNbPictsPerSheet = 0;
			MinNbPictsPerSheet = 0;
			MaxNbPictsPerSheet = 0;
			MinNbPictsInEvent = 0;
			MaxNbPictsInEvent = 0;
			AlgoMode = 0;
			CloserInTimeNeighboor = true;
			SheetCreationGlobalMethod = true;
			SheetFusionGlobalMethod = true;
			MinNbPictsInEvent = fMinNbPictsInEvent;
			MaxNbPictsInEvent = fMaxNbPictsInEvent;
			AlgoMode = 1;
		}

		/// <summary>
		/// Constructor for the Automatique distribution
		/// </summary>
		/// <param name="fNbSheets">Number of sheets in the album.</param>
		/// <param name="fNbPictsPerSheet">The average number of images on each sheet.</param>
		/// <param name="fMinNbPictsPerSheet">The absolute minimum number of pictures on each sheet</param>
		/// <param name="fMaxNbPictsPerSheet">The absolute maximum number of pictures on each sheet</param>
		public Algo( int fNbSheets, float fNbPictsPerSheet, int fMinNbPictsPerSheet, int fMaxNbPictsPerSheet )
		{
			Threshold = 0;
			HistoGrain = 0;
			ZoomLevel = 1;
			Status = 0;
			NbSheets = 0;
			NbPictsPerSheet = 0;
			AbsoluteMinNbPictsPerSheet = 0;
			AbsoluteMaxNbPictsPerSheet = 0;
			MinNbPictsPerSheet = 0;
			MaxNbPictsPerSheet = 0;
			MinNbPictsInEvent = 0;
			MaxNbPictsInEvent = 0;
			AlgoMode = 0;
			CloserInTimeNeighboor = true;
			SheetCreationGlobalMethod = true;
			SheetFusionGlobalMethod = true;
			NbSheets = fNbSheets;
			NbPictsPerSheet = fNbPictsPerSheet;
			AbsoluteMinNbPictsPerSheet = fMinNbPictsPerSheet;
			AbsoluteMaxNbPictsPerSheet = fMaxNbPictsPerSheet;
			AlgoMode = 0;
		}

		/// <summary>
		/// Returns a list of areas according to local maxima and a treshold.
		/// </summary>
		/// <returns>a list of areas.</returns>
		public ArrayList BasicHistoAreas()
		{
			ArrayList lListeAreas = new ArrayList();

			bool lAreaStart = true;
			int lStart, lAreaNbElems, lAreaIndMax;
			int lCrnt, lIndMax;
			lStart = 0;
			lAreaNbElems = 0;
			lIndMax = 0;
			lAreaIndMax = 0;
			int lCrntValue;
			for ( lCrnt = 0 ; lCrnt < MyHisto.NbCells ; lCrnt++ )
			{
				lCrntValue = GetHistVal( lCrnt );
				if ( lAreaStart )
				{
					if ( lCrntValue != 0 )
					{
						lStart = lCrnt;
						lAreaNbElems = lCrntValue;
						lIndMax = lCrntValue;
						lAreaIndMax = lCrnt;
						lAreaStart = false;
					}
				}
				else
				{
					if ( lCrntValue != 0 )
					{
						lAreaNbElems += lCrntValue;
						if ( lCrntValue > lIndMax )
						{
							lIndMax = lCrntValue;
							lAreaIndMax = lCrnt;
						}
					}
					else
					{
						/*** Add finished Area ***/
						lListeAreas.Add( new HistArea( lStart, lCrnt - 1, lAreaNbElems, lAreaIndMax, 0, 0, MyHisto ) );
						lAreaNbElems = 0;
						lIndMax = 0;
						lAreaIndMax = lCrnt;
						lAreaStart = true;
					}
				}
			}
			if ( !lAreaStart )
			{
				/*** Add finished Area ***/
				lListeAreas.Add( new HistArea( lStart, MyHisto.NbCells - 1, lAreaNbElems, lAreaIndMax, 0, 0, MyHisto ) );
			}
			return lListeAreas;
		}

		/// <summary>
		/// (INTERNAL) Compute sheet distribution when chronological obligation.
		/// </summary>
		/// <param name="Data">sorted list of timestamp.</param>
		/// <param name="NbItems">number of item to use in the histogram. Use 2 or 5 minutes separation.</param>
		/// <returns>Ordered SheetInfo list or null.</returns>
		/*** Main Functions ***/
		public ArrayList ComputeAD( ArrayList Data, int NbItems )
		{
			ArrayList lGroups;
			int lStart = 0;
			int lZoomMax = 10;
			int lGStart, lGEnd;
			int lCrntInd;
			int lNbInCrnt;

			HistoGrain = NbItems;
			Status = 0;

			// Counts outside [NbSheets*Min, NbSheets*Max] cannot be placed at all. The method
			// returns null with Status 1 (too few) or 2 (too many).
			if ( Data.Count < this.NbSheets * this.MinNbPictsPerSheet )
			{
				Status = 1;
				return null;
			}
			if ( Data.Count > this.NbSheets * this.MaxNbPictsPerSheet )
			{
				Status = 2;
				return null;
			}
			/************************************/
			/*** Algo Optim - Exact Number ***/
			/************************************/
			if ( ( Data.Count == this.NbSheets * this.MinNbPictsPerSheet ) || ( Data.Count == this.NbSheets * this.MaxNbPictsPerSheet ) )
			{
				InitialHisto = new Histogram( Data, NbItems, true ); // used for displaying 
				lGroups = new ArrayList();
				lGStart = 0;
				lNbInCrnt = Data.Count / this.NbSheets;
				for ( lCrntInd = 0 ; lCrntInd < this.NbSheets ; lCrntInd++ )
				{
					lGroups.Add( new SheetInfo( lGStart, lGStart + lNbInCrnt - 1 ) );
					lGStart += lNbInCrnt;
				}
				return lGroups;
			}
			/************************************/
			/*** Algo Classic ***/
			/************************************/

			this.InitialData = new ArrayList();
			int lCrnt, lCrntImage;
			for ( lCrnt = 0 ; lCrnt < Data.Count ; lCrnt++ )
			{
				lCrntImage = (int)Data[lCrnt];
				this.InitialData.Add( lCrntImage );
			}
			this.InvariantData = new ArrayList();
			int lValueInt;
			for ( lValueInt = 0 ; lValueInt < Data.Count ; lValueInt++ )
			{
				lGStart = (int)Data[lValueInt];
				this.InvariantData.Add( lGStart );
			}
			// InitialData can be rewritten later by MergeArea, which snaps timestamps onto a
			// neighbour. InvariantData keeps the untouched values for the final offsets.
			this.CrntData = new ArrayList(); // CurntData is a modifyed version of InitialData to remove divergences
			for ( lGStart = 0 ; lGStart < Data.Count ; lGStart++ )
			{
				CrntData.Add( Data[lGStart] );
			}

			ArrayList lListAreas = new ArrayList();
			ArrayList lNewListAreas = new ArrayList();
			this.LinkingHisto = new Histogram( this.CrntData, NbItems, true ); // LinkingHisto will be used All along for regrouping event
			this.InitialHisto = new Histogram( this.CrntData, NbItems, true ); // Only used for display
			this.MyHisto = new Histogram( LinkingHisto );
			// The search starts from one area covering the whole histogram. StatsOnArea sets how
			// many sheets it should be cut into.
			lListAreas.Add( new HistArea( 0, this.MyHisto.NbCells - 1, this.MyHisto.NbElements, 0, 0, 0, MyHisto ) );
			int lOldListAreasCount = lListAreas.Count;
			StatsOnArea( ( (HistArea)lListAreas[0] ), this.NbPictsPerSheet );

			bool lAnotherStep = false;

			// Each pass refines only the areas that still map to more than one sheet. The loop is
			// capped at lZoomMax+1 passes; the count can overshoot NbSheets, and then the cap ends
			// the loop.
			while ( lOldListAreasCount != this.NbSheets )
			{
				if ( lStart > lZoomMax )
				{
					break;
				}
				else
				{
					lStart++;

					lAnotherStep = true; // bool for the eventual final step
					int lOldOffset = 0;

					// get all HistArea and try to dispatch them on sheets.
					for ( int lCrntArea = 0 ; lCrntArea < lOldListAreasCount ; lCrntArea++ )
					{
						if ( ( ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets ) > 1 ) // HistArea still need to be splited.
						{
							lAnotherStep = false;
							int lGStart2;
							int lGEnd2;
							lGStart = GetPositionInImageList( this.InitialData, (HistArea)lListAreas[lCrntArea], true );
							lGEnd = GetPositionInImageList( this.InitialData, (HistArea)lListAreas[lCrntArea], false );
							this.CrntData = this.InitialData.GetRange( lGStart, lGEnd - lGStart + 1 );
							lOldOffset = 0;
							if ( this.CrntData.Count != 0 )
							{
								bool lNoLimit;
								// A range is "no limit" when its timestamps are strictly
								// consecutive integers, for example 7,8,9,10. A histogram cannot
								// split such a range, so it is cut arithmetically into equal
								// counts instead.
								if ( (int)this.InitialData[lGEnd] - (int)this.InitialData[lGStart] <= this.CrntData.Count )
								{
									lNoLimit = true;
									lGStart2 = (int)this.InitialData[lGStart];
									for ( lGEnd2 = 1 ; lGEnd2 < this.CrntData.Count ; lGEnd2++ )
									{
										lGStart2 += 1;
										if ( (int)this.InitialData[lGStart + lGEnd2] != lGStart2 )
										{
											lNoLimit = false;
											break;
										}
									}
								}
								else
								{
									lNoLimit = false;
								}
								if ( !lNoLimit )
								{
									this.MyHisto = new Histogram( this.CrntData, NbItems, false );
									this.MakeGroups( lOldOffset, ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets );
									lNewListAreas.AddRange( this.Groups );
								}
								else
								{
									if ( this.CrntData.Count >= ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets )
									{
										// The last piece takes the rounding remainder. Example: 10
										// pictures over 3 sheets gives 3, 3 and 4.
										int lDividerCardinal = (int)Math.Round( (float)this.CrntData.Count / (float)( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets );
										for ( lGEnd2 = 0 ; lGEnd2 < ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets ; lGEnd2++ )
										{
											HistArea lHistArea = new HistArea( (HistArea)lListAreas[lCrntArea] );
											if ( lGEnd2 != ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets - 1 )
											{
												lHistArea.NbElems = lDividerCardinal;
											}
											else
											{
												lHistArea.NbElems = this.CrntData.Count - ( ( (HistArea)lListAreas[lCrntArea] ).NbCorrespondingSheets - 1 ) * lDividerCardinal;
											}
											lHistArea.NbCorrespondingSheets = 1;
											lNewListAreas.Add( lHistArea );
										}
									}
									else
									{
										throw new Exception( "Don't know how to handle this..." );
									}
								}
							}
						}
						else
						{
							lNewListAreas.Add( lListAreas[lCrntArea] );
						}
					}
					lListAreas.Clear();
					lListAreas.AddRange( lNewListAreas );
					lNewListAreas.Clear();
					lOldListAreasCount = lListAreas.Count;
					ZoomLevel++;
				}
			}
			if ( lOldListAreasCount != this.NbSheets )
			{
				// Status codes add together: 1000000 means the sheet count was never reached, 10
				// means the final step did not converge, 10000 means some sheet is outside
				// [Min,Max], and 1000 means the picture counts do not cover the data.
				Status += 1000000;
			}
			else
			{
				/*******************
				   Final step
				   goal : making stuff right on the smallest areas

				   ex.
				   [105,105,12,105,42,4]
				   =>
				   [105,105,15,105,42,5]
				*******************/

				lStart = 0;
				// Final step: take an area that still spans several sheets, merge two neighbouring
				// single-sheet areas that fit together under Max, and split the multi-sheet area
				// in two. This keeps the total sheet count the same.
				while ( !lAnotherStep )
				{
					if ( lStart > lZoomMax )
					{
						break;
					}
					else
					{
						lStart++;

						/*** Search An Isolated Area ***/
						int lIsoleIndex;
						lIsoleIndex = 0;
						for ( lIsoleIndex = 0 ; lIsoleIndex < lListAreas.Count ; lIsoleIndex++ )
						{
							if ( ( (HistArea)lListAreas[lIsoleIndex] ).NbCorrespondingSheets != 1 )
							{
								break;
							}
						}

						if ( lIsoleIndex == lListAreas.Count )
						{
							lAnotherStep = true;
						}
						else
						{
							/*** Search Two adjascent Areas ***/
							int lIndex;
							int lPicsStolenIndex = -1;
							// The last qualifying pair wins, so the merge happens as far right in
							// the list as possible.
							for ( lIndex = 0 ; lIndex < lListAreas.Count - 1 ; lIndex++ )
							{
								if ( ( lIndex != lIsoleIndex ) && ( lIndex + 1 != lIsoleIndex ) && // make sure the two areas don't include the isolated area
									 ( ( (HistArea)lListAreas[lIndex] ).NbCorrespondingSheets == 1 ) && ( ( (HistArea)lListAreas[lIndex + 1] ).NbCorrespondingSheets == 1 ) && // make sure the two areas have only one sheet each
									 ( ( ( (HistArea)lListAreas[lIndex] ).NbElems + ( (HistArea)lListAreas[lIndex + 1] ).NbElems ) <= MaxNbPictsPerSheet ) ) // make sure the two areas combined are less than Max per sheet
								{
									lPicsStolenIndex = lIndex;
								}
							}

							if ( lPicsStolenIndex != -1 )
							{
								/*** Merge the two adjacent Areas ***/
								MergeSheets( (HistArea)lListAreas[lPicsStolenIndex], (HistArea)lListAreas[lPicsStolenIndex + 1] );

								/*** Split the isolated Area ***/
								ArrayList lSplitAreas = SplitSheet( (HistArea)lListAreas[lIsoleIndex] );

								/*** Considering we delete the second area ***/
								lListAreas.RemoveAt( lPicsStolenIndex + 1 );

								/*** Replace ***/
								if ( lPicsStolenIndex > lIsoleIndex )
								{
									lListAreas.RemoveAt( lIsoleIndex );
									lListAreas.InsertRange( lIsoleIndex, lSplitAreas );
								}
								else
								{
									lListAreas.RemoveAt( lIsoleIndex - 1 );
									lListAreas.InsertRange( lIsoleIndex - 1, lSplitAreas );
								}
							}
						}
					}
				}
				if ( !lAnotherStep )
				{
					Status += 10;
				}
			}
			lGroups = new ArrayList();
			lGStart = 0;
			foreach ( HistArea lArea in lListAreas )
			{
				if ( ( lArea.NbElems > MaxNbPictsPerSheet ) || ( lArea.NbElems < MinNbPictsPerSheet ) )
				{
					Status += 10000;
				}
				lGEnd = lArea.NbElems;
				lGroups.Add( new SheetInfo( lGStart, lGStart + lGEnd - 1 ) );
				// These overwrites reuse the fields to store the first and last timestamps of each
				// sheet. NbCorrespondingSheets no longer holds a sheet count after this point.
				lArea.OffsetInLinkingHisto = (int)InvariantData[lGStart];
				lArea.NbCorrespondingSheets = (int)InvariantData[lGStart + lGEnd - 1]; //for stupid Debug
				lGStart += lGEnd;
			}
			if ( lGStart != Data.Count )
			{
				Status += 1000;
			}

			return lGroups;
		}

		/// <summary>
		/// (INTERNAL) Compute sheet distribution not respecting chronological obligation.
		/// </summary>
		/// <param name="Data">list of timestamp.</param>
		/// <param name="NbItems">Number of items to use in the histogramm. Use 2 or 5 minutes separation.</param>
		/// <returns>Ordered SheetInfo list or null</returns>
		/// <remarks>The album basic specification file still needs to evolve. There is one issue when we have more than two collections of pictures too close in time.</remarks>
		public ArrayList ComputeCB( ArrayList Data, int NbItems )
		{
			/************************************/
			/*** Algorithme "Evenement" ***/
			/************************************/

			int lStart = 0;
			int lZoomMax = 10;
			int lGStart, lGEnd;
			int lCardinalMinusOverlap;

			HistoGrain = NbItems;
			int OriginalNbItems = NbItems;
			Status = 0;

			this.InitialData = new ArrayList();
			int lCrnt, lCrntImage;
			for ( lCrnt = 0 ; lCrnt < Data.Count ; lCrnt++ )
			{
				lCrntImage = (int)Data[lCrnt];
				this.InitialData.Add( lCrntImage );
			}
			this.InvariantData = new ArrayList();
			int lValueInt;
			for ( lValueInt = 0 ; lValueInt < Data.Count ; lValueInt++ )
			{
				lGStart = (int)Data[lValueInt];
				this.InvariantData.Add( lGStart );
			}
			this.CrntData = new ArrayList(); // InitialData is unmodifyed, CurntData is a modifyed version of InitialData to remove divergences
			for ( lGStart = 0 ; lGStart < Data.Count ; lGStart++ )
			{
				CrntData.Add( Data[lGStart] );
			}

			ArrayList lListAreas = new ArrayList();
			ArrayList lNewListAreas = new ArrayList();
			this.LinkingHisto = new Histogram( this.CrntData, NbItems, true ); // LinkingHisto will be used All along for regrouping event
			this.InitialHisto = new Histogram( this.CrntData, NbItems, true ); // Only used for display
			this.MyHisto = new Histogram( LinkingHisto );
			lListAreas.Add( new HistArea( 0, this.MyHisto.NbCells - 1, this.MyHisto.NbElements, 0, 0, 0, MyHisto ) );
			int lOldListAreasCount = lListAreas.Count;
			bool lLoop = false;

			/********* loop for events ********/

			while ( !lLoop )
			{
				lLoop = true;
				if ( lStart > lZoomMax )
				{
					break;
				}
				else
				{
					lStart++;

					for ( int lCrntArea = 0 ; lCrntArea < lOldListAreasCount ; lCrntArea++ )
					{
						lCardinalMinusOverlap = ( (HistArea)lListAreas[lCrntArea] ).NbElems;
						// Only areas that are too large (at or above MaxNbPictsInEvent) and not
						// yet marked valid are split. Marking an area valid keeps it from being
						// retried on later passes.
						if ( ( lCardinalMinusOverlap >= this.MaxNbPictsInEvent ) && ( ( (HistArea)lListAreas[lCrntArea] ).AreaValid == false ) )
						{
							int lGStart2;
							lGStart = GetPositionInImageList( this.InitialData, (HistArea)lListAreas[lCrntArea], true );
							lGEnd = GetPositionInImageList( this.InitialData, (HistArea)lListAreas[lCrntArea], false );
							this.CrntData = this.InitialData.GetRange( lGStart, lGEnd - lGStart + 1 );
							if ( this.CrntData.Count != 0 )
							{
								bool lNoLimit;
								int lTmpAbs = (int)InitialData[lGEnd] - (int)InitialData[lGStart];
								if ( lTmpAbs <= this.CrntData.Count )
								{
									lNoLimit = true;
									lGStart2 = (int)this.InitialData[lGStart];
									for ( int lDrag = 1 ; lDrag < this.CrntData.Count ; lDrag++ )
									{
										lGStart2 += 1;
										if ( (int)this.InitialData[lGStart + lDrag] != lGStart2 )
										{
											lNoLimit = false;
											break;
										}
									}
								}
								else
								{
									lNoLimit = false;
								}
								if ( !lNoLimit )
								{
									bool bSplitIsGood = true;
									NbItems = OriginalNbItems;
									bool lSplitFinished = false;
									int lSplitCount = 0;
									// Each retry doubles the histogram resolution, and the loop
									// gives up after 10 tries. A range that still cannot be split
									// is kept whole and marked valid.
									do
									{
										this.MyHisto = new Histogram( this.CrntData, NbItems, false );
										lSplitFinished = SplitInTwoEvents();
										NbItems *= 2;
										lSplitCount++;
										if ( lSplitCount >= 10 )
										{
											bSplitIsGood = false;
											break;
										}
										/***************

										 lSplitFinished == false means that there is only one cluster detected on
										 the mini-histogram. It doesn't mean that it should be ignored by the algorithm.

										***************/
									} while ( !lSplitFinished );
									if ( bSplitIsGood )
									{
										lNewListAreas.AddRange( this.Groups );/*** the results is in this.Groups ***/
									}
									else
									{
										// This is a workaround in the case our events are too narrow and can't be 
										// split further with the album basic algorithm. See TRE-8228.
										( (HistArea)lListAreas[lCrntArea] ).AreaValid = true;
										lNewListAreas.Add( lListAreas[lCrntArea] );
									}
								}
								else
								{
									( (HistArea)lListAreas[lCrntArea] ).AreaValid = true;
									lNewListAreas.Add( lListAreas[lCrntArea] );
								}
							}
						}
						else
						{
							lNewListAreas.Add( lListAreas[lCrntArea] );
						}
					}
					foreach ( HistArea lArea in lNewListAreas )
					{
						lCardinalMinusOverlap = lArea.NbElems;
						// Another pass is needed while any event lies outside [MinNbPictsInEvent,
						// MaxNbPictsInEvent]. The pass count is still capped by lZoomMax.
						if ( ( lCardinalMinusOverlap < this.MinNbPictsInEvent ) || ( lCardinalMinusOverlap > this.MaxNbPictsInEvent ) )
						{
							lLoop = false;
							break;
						}
					}
					lListAreas.Clear();
					lListAreas.AddRange( lNewListAreas );
					lNewListAreas.Clear();
					lOldListAreasCount = lListAreas.Count;
					ZoomLevel++;
				}
			}
			ArrayList lGroups = new ArrayList();
			lGStart = 0;
			foreach ( HistArea lArea in lListAreas )
			{
				lGEnd = lArea.NbElems;
				lGroups.Add( new SheetInfo( lGStart, lGStart + lGEnd - 1 ) );
				lArea.OffsetInLinkingHisto = (int)InvariantData[lGStart];
				lArea.NbCorrespondingSheets = (int)InvariantData[lGStart + lGEnd - 1]; //for stupid Debug
				lGStart += lGEnd;
			}
			return lGroups;
		}


		/// <summary>
		/// (INTERNAL) Divides evenly the sheets of an album on a list of images (used for debug purposes only) 
		/// </summary>
		/// <param name="Data">Sorted list of timestamp.</param> 
		/// <returns>Ordered list of SheetInfo or null.</returns>
		public ArrayList DebugDistrib( ArrayList Data )
		{
			int NbSheets = this.NbSheets;
			// Each sheet gets the rounded average, and the last sheet absorbs the difference.
			// Example: 23 pictures on 4 sheets gives 6, 6, 6 and 5. Rounding up can make the last
			// sheet zero or negative; the check below only verifies the total.
			int lDist = (int)Math.Round( (double)( (double)Data.Count / (double)NbSheets ) );
			int lDist_last = Data.Count - lDist * ( NbSheets - 1 );
			/* last sheet trick */
			ArrayList lListNbElements = new ArrayList();
			int lOffset = 0;
			int lCnt;
			int lCntCurrent;
			for ( lCnt = 0 ; lCnt < NbSheets ; lCnt++ )
			{
				if ( lCnt != NbSheets - 1 )
				{
					lCntCurrent = lDist;
				}
				else
				{
					lCntCurrent = lDist_last;
				}
				lListNbElements.Add( new SheetInfo( lOffset, lOffset + lCntCurrent - 1 ) );
				lOffset += lCntCurrent;
			}
			if ( lOffset != Data.Count )
			{
				throw new Exception( "Default distribution did not converge." );
			}
			return lListNbElements;
		}

		/// <summary>
		/// (INTERNAL) Returns an histogram cell value.
		/// </summary>
		/// <param name="index">Index of the cell.</param> 
		/// <returns>Value of the cell</returns>
		public int GetHistVal( int index )
		{
			return MyHisto.Histo[index];
		}

		/// <summary>
		/// (INTERNAL) fix stuff that need to be. We start processing an histogram cell, we want its value. The cell may not contain well fixed images so we need to fix that.
		/// </summary>
		/// <param name="ListOfPictures">timestamp list</param> 
		/// <param name="Group">Histogram area</param> 
		/// <param name="GroupStart">tells which cell we're looking for</param> 
		/// <returns>Index of the image in the timestamp list.</returns>
		public int GetPositionInImageList( ArrayList ListOfPictures, HistArea Group, bool GroupStart )
		{
			int result;
			if ( GroupStart == true )
			{
				// Histogram cells are mapped back to timestamps through the area's scale and
				// origin. The end uses the start of cell End+1, minus one, so the cell is
				// inclusive.
				result = Group.RelatedHistoStart + (int)Math.Round( (double)( Group.Start * Group.RelatedHistoScale ) );
			}
			else
			{
				result = Group.RelatedHistoStart + (int)Math.Round( (double)( ( Group.End + 1 ) * Group.RelatedHistoScale ) );
				result--;
			}
			// Targets outside the data range clamp to the first or last index.
			if ( result < (int)ListOfPictures[0] )
			{
				return 0;
			}
			if ( result > (int)ListOfPictures[ListOfPictures.Count - 1] )
			{
				return ListOfPictures.Count - 1;
			}
			int CrntImin = ListOfPictures.BinarySearch( result );

			if ( CrntImin < 0 )
			{
				//some item was not found
				CrntImin = ~CrntImin;
				if ( CrntImin == ListOfPictures.Count )
				{
					throw new Exception( "This date does not exist!! (to big)" );
				}
				// For an end boundary that is missing from the list, the search steps back to the
				// preceding picture so the range stays inside the cell.
				if ( ( CrntImin != 0 ) && ( GroupStart == false ) )
				{
					//merge strategy
					//secure merge
					CrntImin--;
				}
			}
			// Duplicate timestamps are never split across a boundary: a start moves to the first
			// duplicate, and an end moves to the last one.
			if ( GroupStart == true )
			{
				while ( ( CrntImin > 0 ) && ( (int)ListOfPictures[CrntImin] == (int)ListOfPictures[CrntImin - 1] ) )
				{
					CrntImin--;
				}
			}
			else
			{
				for ( ; CrntImin < ListOfPictures.Count - 1 ; CrntImin++ )
				{
					if ( (int)ListOfPictures[CrntImin + 1] != (int)ListOfPictures[CrntImin] )
					{
						break;
					}
				}
			}
			return CrntImin;
		}

		/// <summary>
		/// (INTERNAL) Make Histogram Areas from LocalMaxs.
		/// </summary>
		/// <param name="LocalMaxs">list of the local maximums</param> 
		/// <returns>a list of the areas of the histogram.</returns>
		public ArrayList HistoAreas( ArrayList LocalMaxs )
		{
			ArrayList lListeAreas = new ArrayList();

			int lNbZeros = 0;
			int lStart, lNbGroup, lGroup, lOffset;
			int lOldInd = -1;
			int lCrntInd;
			// "last" bonus area
			int lIndMax = MyHisto.NbCells;
			lOffset = 0;
			lCrntInd = -1;
			lGroup = 0;
			lNbGroup = 0;
			for ( int i = 0 ; i < LocalMaxs.Count ; i++ )
			{
				// lOffset is always 0, so the threshold is 0 and an area grows until it reaches an
				// empty cell or a rise above the running value.
				int lTreshold = (int)Math.Round( (double)( GetHistVal( (int)LocalMaxs[i] ) * lOffset / 100.0 ) );
				lNbZeros = 0;
				int CrntMax = (int)LocalMaxs[i];
				int j;
				lOldInd = CrntMax - 1;
				lGroup = GetHistVal( CrntMax );
				int OldLocalMax = lGroup;
				for ( j = lOldInd ; j > lCrntInd ; j-- )
				{
					if ( GetHistVal( j ) <= lTreshold )
					{
						//Not a valid zoom
						lNbZeros = 0;
						break;
					}
					else
					{
						if ( GetHistVal( j ) == OldLocalMax )
						{
							lNbZeros++;
							lNbGroup = OldLocalMax;
						}
						else
						{
							if ( GetHistVal( j ) > OldLocalMax )
							{
								// here sum interval
								break;
							}
							else
							{
								lNbZeros = 0;
							}
						}
						OldLocalMax = GetHistVal( j );
						lGroup += OldLocalMax;
					}
				}
				if ( j <= 0 )
				{
					j = 0;
				}
				else
				{
					j++;
				}
				lStart = j;

				lNbZeros = 0;
				lOldInd = CrntMax + 1;
				OldLocalMax = lGroup;
				for ( j = lOldInd ; j < lIndMax ; j++ )
				{
					if ( GetHistVal( j ) <= lTreshold )
					{
						//Not a valid zoom
						lNbZeros = 0;
						break;
					}
					else
					{
						if ( GetHistVal( j ) == OldLocalMax )
						{
							lNbZeros++;
							lNbGroup = OldLocalMax;
						}
						else
						{
							if ( GetHistVal( j ) > OldLocalMax )
							{
								// here sum interval
								break;
							}
							else
							{
								lNbZeros = 0;
							}
						}
						OldLocalMax = GetHistVal( j );
						lGroup += OldLocalMax;
					}
				}
				if ( j >= MyHisto.NbCells )
				{
					j = MyHisto.NbCells - 1;
				}
				else
				{
					// A flat run next to the right edge is shared with the next area: half of its
					// length, rounded up, is given back, and its counts are removed from lGroup.
					if ( lNbZeros == 0 )
					{
						j--;
					}
					else
					{
						j--;
						int k = ( lNbZeros + 1 ) / 2;
						if ( k > 0 )
						{
							j -= k;
							lGroup -= k * lNbGroup;
						}
					}
				}
				lCrntInd = j;
				lListeAreas.Add( new HistArea( lStart, lCrntInd, lGroup, (int)LocalMaxs[i], 0, 0, MyHisto ) );
			}
			return lListeAreas;
		}

		/// <summary>
		/// (INTERNAL) Make groups from Histogram areas 
		/// </summary>
		/// <param name="HistAreas">a list of the areas of the histogram. set basicHistoAreas to true for basic events.</param> 
		/// <param name="offset">if one area is sliced into two.</param> 
		/// <param name="MaxNumberOfGroups">Maximum number of groups to output.</param> 
		/// <returns>a list of the groups.</returns>
		public ArrayList HistoGroups( ArrayList HistAreas, int offset, int MaxNumberOfGroups )
		{
			ArrayList lGroups = new ArrayList();

			int lEnd = 0;
			int lStart = 0;
			int lNewStart = 0;
			int lNbElems = 0;
			int lIndMax = 0;

			ArrayList HistAreaStart = new ArrayList();
			ArrayList OffsetStart = new ArrayList();
			ArrayList Cardinal = new ArrayList();
			ArrayList OffsetCardinal = new ArrayList();

			foreach ( HistArea lArea in HistAreas )
			{
				lStart = lArea.Start;
				if ( lStart > lEnd )
				{
					Cardinal.Add( lStart - lEnd - 1 );
					OffsetCardinal.Add( lStart - lEnd - 1 );
					OffsetStart.Add( lNewStart );
					lNewStart = lStart;
				}
				lEnd = lArea.End;
			}

			// Gaps are ranked smallest first. After the lPas smallest gaps are dropped, only the
			// widest gaps remain as cut points, giving at most MaxNumberOfGroups groups.
			Cardinal.Sort();
			int lOld = -1;
			for ( int v1 = 0 ; v1 < Cardinal.Count ; v1++ )
			{
				if ( (int)Cardinal[v1] != lOld )
				{
					lOld = (int)Cardinal[v1];
					for ( int v2 = 0 ; v2 < Cardinal.Count ; v2++ )
					{
						if ( (int)OffsetCardinal[v2] == lOld )
						{
							HistAreaStart.Add( (int)OffsetStart[v2] );
						}
					}
				}
			}

			int lPas = Cardinal.Count - MaxNumberOfGroups + 1;

			if ( lPas > 0 )
			{
				Cardinal.RemoveRange( 0, lPas );
				HistAreaStart.RemoveRange( 0, lPas );
			}

			lNbElems = 0;
			lIndMax = 0;
			lEnd = -1;
			lStart = 0;
			lNewStart = 0;

			bool lLinkPrevious = false;
			foreach ( HistArea lArea in HistAreas )
			{
				if ( lLinkPrevious )
				{
					lStart = lArea.Start;
					lGroups.Add( new HistArea( lNewStart, lEnd, lNbElems, lIndMax, lStart - lEnd - 1, offset, MyHisto ) );
					lNewStart = lStart;
					lIndMax = lNewStart;
					lNbElems = 0;
					lLinkPrevious = false;
				}
				if ( HistAreaStart.Contains( lArea.Start ) )
				{
					lLinkPrevious = true;
				}
				lNbElems += lArea.NbElems;
				if ( GetHistVal( lArea.IndMax ) > GetHistVal( lIndMax ) )
				{
					lIndMax = lArea.IndMax;
				}
				lEnd = lArea.End;
			}
			if ( lEnd != -1 )
			{
				lGroups.Add( new HistArea( lNewStart, lEnd, lNbElems, lIndMax, lStart - lEnd - 1, offset, MyHisto ) );
			}
			return lGroups;
		}

		/// <summary>
		/// (INTERNAL) Make holes from Histogram areas
		/// </summary>
		/// <param name="HistAreas">a list of the areas.</param> 
		/// <returns>a list of the holes of the histogram.</returns>
		public ArrayList HistoHoles( ArrayList HistAreas )
		{
			ArrayList lHoles = new ArrayList();

			int lEnd = 0;
			foreach ( HistArea lArea in HistAreas )
			{
				if ( lArea.Start > lEnd )
				{
					lHoles.Add( new HistHole( lEnd + 1, lArea.Start - 1 ) );
				}
				lEnd = lArea.End;
			}
			return lHoles;
		}

		/// <summary>
		/// (INTERNAL) Make events from HistoAreas
		/// </summary>
		/// <param name="HistAreas">a list of the areas of the histogram. set basicHistoAreas to true for basic events.</param> 
		public ArrayList HistoMakeEvents( ArrayList HistAreas )
		{
			ArrayList lEvents = null;
			int lEnd = 0;
			int lStart = 0;
			int lNewStart = 0;
			int lNbElems = 0;
			int lIndMax = 0;
			bool lAcceptable = false;

			ArrayList CutStart = new ArrayList();
			ArrayList OffsetStart = new ArrayList();
			ArrayList Cardinal = new ArrayList();
			ArrayList OffsetCardinal = new ArrayList();

			foreach ( HistArea lArea in HistAreas )
			{
				lStart = lArea.Start;
				if ( lStart > lEnd )
				{
					Cardinal.Add( lStart - lEnd - 1 );
					OffsetCardinal.Add( lStart - lEnd - 1 );
					OffsetStart.Add( lNewStart );
					lNewStart = lStart;
				}
				lEnd = lArea.End;
			}

			Cardinal.Sort();
			int lOld = -1;
			for ( int i = 0 ; i < Cardinal.Count ; i++ )
			{
				if ( (int)Cardinal[i] != lOld )
				{
					lOld = (int)Cardinal[i];
					for ( int j = 0 ; j < Cardinal.Count ; j++ )
					{
						if ( (int)OffsetCardinal[j] == lOld )
						{
							CutStart.Add( (int)OffsetStart[j] );
						}
					}
				}
			}
	
			// Gaps are tried widest first, cutting once each time, until every resulting piece has
			// at least MinNbPictsInEvent pictures. If none qualifies, the method returns null.
			for ( int i = CutStart.Count - 1 ; i >= 0 ; i-- )
			{
				int HistAreaStart = (int)CutStart[i];
				lEvents = new ArrayList();
				lNbElems = 0;
				lIndMax = 0;
				lEnd = -1;
				lStart = 0;
				lNewStart = 0;

				bool lLinkPrevious = false;
				foreach ( HistArea lArea in HistAreas )
				{
					if ( lLinkPrevious )
					{
						lStart = lArea.Start;
						lEvents.Add( new HistArea( lNewStart, lEnd, lNbElems, lIndMax, lStart - lEnd - 1, 0, MyHisto ) );
						lNewStart = lStart;
						lIndMax = lNewStart;
						lNbElems = 0;
						lLinkPrevious = false;
					}
					if ( lArea.Start == HistAreaStart )
					{
						lLinkPrevious = true;
					}
					lNbElems += lArea.NbElems;
					if ( GetHistVal( lArea.IndMax ) > GetHistVal( lIndMax ) )
					{
						lIndMax = lArea.IndMax;
					}
					lEnd = lArea.End;
				}
				if ( lEnd != -1 )
				{
					lEvents.Add( new HistArea( lNewStart, lEnd, lNbElems, lIndMax, lStart - lEnd - 1, 0, MyHisto ) );
				}

				lAcceptable = true;
				foreach ( HistArea lArea in lEvents )
				{
					if ( lArea.NbElems < this.MinNbPictsInEvent )
					{
						lAcceptable = false;
						break;
					}
				}
				if ( lAcceptable == true )
				{
					break;
				}
			}
			if ( lAcceptable == false )
			{
				return null;
			}
			else
			{
				return lEvents;
			}
		}

		/// <summary>
		/// (INTERNAL) Analyse the histogram an cut it in sheets
		/// </summary>
		/// <param name="offset">an area must be splitted in two. add the splitted element to the correct grouping.</param> 
		/// <param name="TargetNbSheets">number of sheets to make.</param> 
		public bool MakeGroups( int offset, int TargetNbSheets )
		{
			Threshold = this.NbPictsPerSheet; //(full indicative list from now on).
			ListMaxs = MyHisto.LocalMaxs();
			ListAreas = this.HistoAreas( ListMaxs );
			Holes = this.HistoHoles( ListAreas );

			Groups = this.HistoGroups( ListAreas, offset, TargetNbSheets );
			int lArea = 0;
			int lArea2 = 0;

			bool lBigEnoughArea = true;
			foreach ( HistArea CrntGroup in Groups )
			{
				lArea2 = this.StatsOnArea( CrntGroup, NbPictsPerSheet );
				if ( CrntGroup.NbElems < MinNbPictsPerSheet )
				{
					lBigEnoughArea = false;
				}
				lArea += lArea2;
			}
			int lMergeArea;
			if ( lBigEnoughArea == false )
			{
				lBigEnoughArea = true;
				for ( lMergeArea = 0 ; lMergeArea < Groups.Count ; lMergeArea++ )
				{
					// lMergeArea resets to -1 after each merge because MergeArea removes an entry
					// from Groups, so the scan starts again from the beginning.
					if ( ( (HistArea)Groups[lMergeArea] ).AreaValid == false )
					{
						lArea += this.MergeArea( lMergeArea, NbPictsPerSheet );
						lMergeArea = -1;
					}
				}
			}
			int IncIndex = 0;
			int lCrntScore = 0;
			int lTmpIndex = -1;

			// Sheets are added to the group with the largest surplus score until the target is
			// reached, and taken from the group with the smallest surplus that still fits under
			// Max. If no candidate is found, the method returns false.
			while ( lArea != TargetNbSheets )
			{
				IncIndex = 0;
				lTmpIndex = -1;

				/** split sheets **/
				for ( ; lArea < TargetNbSheets ; lArea++ )  // split AUTO
				{
					IncIndex = 0;
					lTmpIndex = -1;
					for ( int i = 0 ; i < Groups.Count ; i++ )
					{
						if ( SheetCreationGlobalMethod )
						{
							lCrntScore = ( (HistArea)Groups[i] ).DeltaPictures * ( (HistArea)Groups[i] ).NbCorrespondingSheets;
							if ( lCrntScore >= IncIndex )
							{
								lTmpIndex = i;
								IncIndex = lCrntScore;
							}

						}
						else
						{
							if ( ( (HistArea)Groups[i] ).DeltaPictures >= IncIndex )
							{
								lTmpIndex = i;
								IncIndex = ( (HistArea)Groups[i] ).DeltaPictures;
							}
						}
					}
					if ( lTmpIndex == -1 )
					{
						return false;
					}
					HistArea ga = (HistArea)Groups[lTmpIndex];
					ga.NbCorrespondingSheets++;
					StatsOnArea( (HistArea)Groups[lTmpIndex], NbPictsPerSheet, ( (HistArea)Groups[lTmpIndex] ).NbCorrespondingSheets );
				}

				/*merge sheets*/
				for ( ; lArea > TargetNbSheets ; lArea-- )  // merge AUTO
				{
					IncIndex = 0;
					lTmpIndex = -1;
					for ( int i = 0 ; i < Groups.Count ; i++ )
					{
						if ( ( ( (HistArea)Groups[i] ).NbCorrespondingSheets != 1 ) && ( ( (HistArea)Groups[i] ).DeltaPictures <= IncIndex ) && ( ( (HistArea)Groups[i] ).NbElems / ( ( (HistArea)Groups[i] ).NbCorrespondingSheets - 1 ) < MaxNbPictsPerSheet ) )
						{
							lTmpIndex = i;
							IncIndex = ( (HistArea)Groups[i] ).DeltaPictures;
						}
					}
					if ( lTmpIndex == -1 )
					{
						return false;
					}
					HistArea ga1 = (HistArea)Groups[lTmpIndex];
					ga1.NbCorrespondingSheets--;
					StatsOnArea( (HistArea)Groups[lTmpIndex], NbPictsPerSheet, ( (HistArea)Groups[lTmpIndex] ).NbCorrespondingSheets );
				}
			}

			return true;
		}

		/// <summary>
		/// (INTERNAL) Merge a HistoArea with it's nearest neighboor
		/// </summary>
		/// <param name="IndexArea">Index of the area to merge</param> 
		/// <param name="NbPictsPerSheet">number of pictures that must be on one sheet</param> 
		/// <returns>HistoArea index of the block that results on the merging</returns>
		public int MergeArea( int IndexArea, float NbPictsPerSheet )
		{
			if ( Groups.Count == 1 )
			{
				return 0;
			}
			int lRes = 0;

			int lNewInd = IndexArea;
			if ( IndexArea == 0 )
			{
				lNewInd++;
			}
			else
			{
				if ( IndexArea == Groups.Count - 1 )
				{
					lNewInd--;
				}
				else
				{
					if ( SelectNeighboorArea( IndexArea, NbPictsPerSheet ) == 0 )
					{
						lNewInd--;
					}
					else
					{
						lNewInd++;
					}
				}
			}
			// The merged area's pictures are rewritten to the neighbour's boundary timestamp, and
			// the linking histogram is rebuilt from the edited data.
			int NbPixels = ( (HistArea)Groups[IndexArea] ).NbElems;

			int lStart, lNewStart;
			int cnt;
			if ( lNewInd > IndexArea )
			{
				lStart = GetPositionInImageList( this.InitialData, (HistArea)Groups[lNewInd], true );
				lNewStart = (int)InitialData[lStart];
				for ( cnt = NbPixels ; cnt > 0 ; cnt-- )
				{
					if ( lStart - cnt < 0 )
					{
						break;
					}
					InitialData[lStart - cnt] = lNewStart;
				}
			}
			else
			{
				((HistArea)Groups[lNewInd]).FreeCellsAfter = ((HistArea)Groups[IndexArea]).FreeCellsAfter;
				lStart = GetPositionInImageList( this.InitialData, (HistArea)Groups[lNewInd], false );
				lNewStart = (int)InitialData[lStart];
				for ( cnt = NbPixels ; cnt > 0 ; cnt-- )
				{
					if ( lStart + cnt >= InitialData.Count )
					{
						break;
					}
					InitialData[lStart + cnt] = lNewStart;
				}
			}
			HistArea lTempArea = (HistArea)Groups[lNewInd];
			lTempArea.NbElems = lTempArea.NbElems + NbPixels;

			LinkingHisto = new Histogram( this.InitialData, HistoGrain, true );
			int Temp = ( (HistArea)Groups[lNewInd] ).NbCorrespondingSheets;
			// The result is the change in the total sheet count caused by this merge. It is
			// usually negative or zero.
			lRes = this.StatsOnArea( (HistArea)Groups[lNewInd], NbPictsPerSheet ) - Temp - ( (HistArea)Groups[IndexArea] ).NbCorrespondingSheets;

			Groups.RemoveAt( IndexArea );
			return lRes;
		}

		/// <summary>
		/// (INTERNAL) Merge two HistoAreas that are recently linked
		/// </summary>
		/// <param name="Sheet1">First HistoArea</param> 
		/// <param name="Sheet2">Second HistoArea</param> 
		public void MergeSheets( HistArea Sheet1, HistArea Sheet2 )
		{
			Sheet1.End = Sheet2.End;
			Sheet1.NbElems = Sheet1.NbElems + Sheet2.NbElems;
		}

		/// <summary>
		/// (INTERNAL) Compute the number of image a sheet (actually 4 different sheets because of covers) can hold.
		/// </summary>
		public int RandomizeSheet()
		{
			// The random size is clamped to [Min, Max].
			int aSheetSize = (int)Math.Round( UniformRand.Randomize( this.NbPictsPerSheet, 2.0 ) );
			if ( aSheetSize > MaxNbPictsPerSheet )
			{
				aSheetSize = MaxNbPictsPerSheet;
			}
			if ( aSheetSize < MinNbPictsPerSheet )
			{
				aSheetSize = MinNbPictsPerSheet;
			}
			return aSheetSize;
		}

		/// <summary>
		/// (INTERNAL) Computes the sheet placement by dividing the images evenly on the sheets.
		/// </summary>
		/// <param name="Data">list of the timestamps</param> 
		/// <param name="NbItems">number of items in the histogram</param> 
		/// <param name="ProcessingMode">the mode / type of computing</param> 
		public ArrayList Recurse( ArrayList Data, int NbItems, int ProcessingMode )
		{
			return DebugDistrib( Data );
		}

		/// <summary>
		/// Function that compute the sheet placement, in other words it's the main algorithm.
		/// </summary>
		/// <param name="Data">list of the timestamps</param> 
		/// <param name="NbItems">number of items in the histogram</param> 
		/// <param name="ProcessingMode">the mode / type of computing</param> 
		public ArrayList RecurseAlbumDispatcher( ArrayList Data, int NbItems, int ProcessingMode )
		{
			ArrayList _result = null;
			/** Apply default distribution **/
			if ( ProcessingMode == 1 )
			{
				_result = DefaultDistrib( Data );
				Status = 0;
				return _result;
			}
			if ( ProcessingMode == 2 )
			{
				// The chronological mode takes the caller's absolute limits as they are; any
				// nonzero Status left by ComputeAD, including the Status 1 and 2 range rejections,
				// falls back to DefaultDistrib.
				NbPictsPerSheet = (float)( Data.Count ) / (float)NbSheets;
				this.Status = -1;
				MinNbPictsPerSheet = this.AbsoluteMinNbPictsPerSheet;
				MaxNbPictsPerSheet = this.AbsoluteMaxNbPictsPerSheet;

				_result = ComputeAD( Data, NbItems );
				if ( Status != 0 )
				{
					_result = DefaultDistrib( Data );
				}
				return _result;
			}
			NbPictsPerSheet = (float)( Data.Count ) / (float)NbSheets;
			Status = -1;

			// When the average is a whole number, Min and Max are moved one step apart so the
			// window is never a single value. Example: 120 pictures on 10 sheets gives 12, so Min
			// 11 and Max 13; 125 on 10 gives 12.5, so Min 12 and Max 13.
			MinNbPictsPerSheet = (int)Math.Floor( NbPictsPerSheet );
			if ( MinNbPictsPerSheet == NbPictsPerSheet )
			{
				MinNbPictsPerSheet--;
			}
			if ( MinNbPictsPerSheet < AbsoluteMinNbPictsPerSheet )
			{
				MinNbPictsPerSheet = AbsoluteMinNbPictsPerSheet;
			}
			MaxNbPictsPerSheet = (int)Math.Ceiling( NbPictsPerSheet );
			if ( MaxNbPictsPerSheet == NbPictsPerSheet )
			{
				MaxNbPictsPerSheet++;
			}
			if ( MaxNbPictsPerSheet > AbsoluteMaxNbPictsPerSheet )
			{
				MaxNbPictsPerSheet = AbsoluteMaxNbPictsPerSheet;
			}
			// If the data already fills every sheet at Max, the window is rebuilt from the rounded
			// average plus one, and it is still clamped to the absolute maximum.
			if ( Data.Count >= NbSheets * MaxNbPictsPerSheet )
			{
				MaxNbPictsPerSheet = (int)Math.Round( (float)( Data.Count ) / (float)NbSheets ) + 1;
				if ( MaxNbPictsPerSheet > AbsoluteMaxNbPictsPerSheet )
				{
					MaxNbPictsPerSheet = AbsoluteMaxNbPictsPerSheet;
				}
			}

			// Each pass through this loop alternates between widening Max by one and widening Min
			// by one. It stops when ComputeAD clears Status, or when both absolute limits have
			// been hit, in which case the default distribution is used.
			bool lUp = true, lUpLimit = false, lDownLimit = false;
			while ( Status != 0 )
			{
				// ComputeAD resets Status to 0 at entry, so this loop ends only when a run
				// finishes with no error flags added.
				_result = ComputeAD( Data, NbItems );

				/** algorithm that rule limit bounds. try to make it quickly **/
				if ( lUp == true )
				{
					lUp = false;
					if ( lUpLimit == false )
					{
						MaxNbPictsPerSheet++;
						if ( MaxNbPictsPerSheet > AbsoluteMaxNbPictsPerSheet )
						{
							lUpLimit = true;
							MaxNbPictsPerSheet--;
						}
					}
				}
				else
				{
					lUp = true;
					if ( lDownLimit == false )
					{
						// MinNbPictsPerSheet starts at zero from the constructor, so it is only
						// set when processing mode 1 or 2 was not taken.
						MinNbPictsPerSheet--;
						if ( MinNbPictsPerSheet < AbsoluteMinNbPictsPerSheet )
						{
							lDownLimit = true;
							MinNbPictsPerSheet++;
						}
					}
				}

				if ( lUpLimit == true )
				{
					if ( lDownLimit == true )
					{
						break;
					}
				}
				/********************************/
			}
			if ( Status != 0 )
			{
				_result = DefaultDistrib( Data );
			}
			return _result;
		}

		/// <summary>
		/// Function that compute the event placement for the chronological browser.
		/// </summary>
		/// <param name="Data">list of the timestamps</param> 
		/// <param name="NbItems">number of items in the histogram</param> 
		/// <param name="ProcessingMode">the mode / type of computing</param> 
		public  ArrayList RecurseChronologicalBrowser(ArrayList Data, int NbItems, int ProcessingMode)
		{
			return this.ComputeCB( Data, NbItems );
		}


		/// <summary>
		/// (INTERNAL) Return which neighboor has a sheet closer to NbPictsPerSheet
		/// </summary>
		/// <param name="IndexArea">index of the collection</param>
		/// <param name="NbPictsPerSheet">number of images accordingly to the desired distribution</param>
		/// <returns>integer index of the neighboor</returns>
		public int SelectNeighboorArea( int IndexArea, float NbPictsPerSheet )
		{
			if ( CloserInTimeNeighboor )
			{
				if ( ( (HistArea)Groups[IndexArea] ).FreeCellsAfter >= ( (HistArea)Groups[IndexArea - 1] ).FreeCellsAfter )
				{
					return 0;
				}
				return 1;
			}
			int lCrnt = ( (HistArea)Groups[IndexArea - 1] ).NbElems + ( (HistArea)Groups[IndexArea] ).NbElems;
			// Each candidate merge is scored by its distance from a whole multiple of the target
			// per-sheet count. A merge that rounds to zero sheets counts as one sheet.
			int lCrntNbSheets = (int)Math.Round( lCrnt / NbPictsPerSheet );
			if ( lCrntNbSheets == 0 )
			{
				lCrntNbSheets = 1;
			}
			float lCrntDeltaPictures = ( lCrnt - ( (int)Math.Round( lCrntNbSheets * NbPictsPerSheet ) ) ) / (float)lCrntNbSheets;
			lCrnt = ( (HistArea)Groups[IndexArea + 1] ).NbElems + ( (HistArea)Groups[IndexArea] ).NbElems;
			lCrntNbSheets = (int)Math.Round( lCrnt / NbPictsPerSheet );
			if ( lCrntNbSheets == 0 )
			{
				lCrntNbSheets = 1;
			}
			float lCrntDeltaPictures2 = ( lCrnt - ( (int)Math.Round( lCrntNbSheets * NbPictsPerSheet ) ) ) / (float)lCrntNbSheets;
			if ( Math.Abs( lCrntDeltaPictures ) < Math.Abs( lCrntDeltaPictures2 ) )
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// (INTERNAL) Set the value of a histogram cell.
		/// </summary>
		/// <param name="index">Index of the Cell</param> 
		/// <param name="value">New value of the Cell</param> 
		public void SetHistVal( int index, int value )
		{
			MyHisto.Histo[index] = value;
		}

		/// <summary>
		/// (INTERNAL) Make a basic split
		/// </summary>
		public bool SplitInTwoEvents()
		{
			ListAreas = this.BasicHistoAreas();
			Holes = this.HistoHoles( ListAreas );
			Groups = this.HistoMakeEvents( ListAreas );
			return( Groups != null );
		}

		/// <summary>
		/// (INTERNAL) Try to split in two a sheet with an event length <= MAX_NB_PERS_IMAGES
		/// DEPRECATED
		/// </summary>
		/// <param name="SheetToSplit">Sheet to split</param>
		/// <returns>A liste of HistoArea (two)</returns>
		public ArrayList SplitSheet( HistArea SheetToSplit )
		{
			ArrayList lRes = new ArrayList();
			int lTotal = SheetToSplit.NbElems;

			HistArea ha1 = new HistArea( SheetToSplit );
			HistArea ha2 = new HistArea( SheetToSplit );

			ha1.NbCorrespondingSheets = 1;
			ha2.NbCorrespondingSheets = 1;
			ha1.NbElems = (int)( lTotal / 2 );
			ha2.NbElems = lTotal - ha1.NbElems;

			lRes.Add( ha1 );
			lRes.Add( ha2 );

			return lRes;
		}

		/// <summary>
		/// (INTERNAL) Compute some statistical data on an HistoArea
		/// </summary>
		/// <param name="lArea">HistoArea to process</param>
		/// <param name="NbPictsPerSheet">Absolutely wished number of elements per sheet</param>
		/// <returns>Suggested number of sheets to cut this area in.</returns>
		public int StatsOnArea( HistArea lArea, float NbPictsPerSheet )
		{
			// Example: 37 pictures at 12 per sheet gives 3 sheets and a DeltaPictures of 1. An
			// area that rounds to zero sheets still gets one, and if it has fewer than Min
			// pictures it is marked invalid.
			int lNbSheets = (int)Math.Round( lArea.NbElems / NbPictsPerSheet );
			if ( lNbSheets == 0 )
			{
				lNbSheets = 1;
			}
			lArea.NbCorrespondingSheets = lNbSheets; // DEBUG VALUE...
			lArea.DeltaPictures = lArea.NbElems - (int)Math.Round( lNbSheets * NbPictsPerSheet );
			lArea.DPPerSheet = (float)lArea.DeltaPictures / (float)lNbSheets;
			if ( ( lNbSheets == 1 ) && ( lArea.NbElems < MinNbPictsPerSheet ) )
			{
				lArea.AreaValid = false;
				return lNbSheets;
			}
			lArea.AreaValid = true;
			return lNbSheets;
		}

		/// <summary>
		/// (INTERNAL) Compute some statistical data on an HistoArea
		/// </summary>
		/// <param name="lArea">HistoArea to process</param>
		/// <param name="NbPictsPerSheet">Absolutely wished number of elements per sheet</param>
		/// <param name="ForcedSheetNumber">Number of sheets to use for this area</param>
		/// <returns>Suggested number of sheets to cut this area in.</returns>
		public int StatsOnArea( HistArea lArea, float NbPictsPerSheet, int ForcedSheetNumber )
		{
			int lNbSheets = ForcedSheetNumber;
			if ( lNbSheets == 0 )
			{
				lNbSheets = 1;
			}
			lArea.NbCorrespondingSheets = lNbSheets; // DEBUG VALUE...
			lArea.DeltaPictures = lArea.NbElems - (int)Math.Round( lNbSheets * NbPictsPerSheet );
			lArea.DPPerSheet = (float)lArea.DeltaPictures / (float)lNbSheets;
			if ( ( lNbSheets == 1 ) && ( lArea.NbElems < MinNbPictsPerSheet ) )
			{
				lArea.AreaValid = false;
				return lNbSheets;
			}
			lArea.AreaValid = true;
			return lNbSheets;
		}
	}
}
