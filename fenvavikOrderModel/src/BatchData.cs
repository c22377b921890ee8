/*
 * Holds one batch record with ids, a type, audit dates and users, and an array of Item objects.
 * Its copy constructor deep-copies that array by building a new Item from each element, while the
 * parameterless constructor leaves all defaults in place.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Clase Batch
	/// </summary>
	[Serializable]
	public class BatchData
	{
		int nBatchID = 0;
		int nStatusID = 0;
		string sBatchType;
		/// <summary>
		/// new DateTime() equals DateTime.MinValue, so both dates read as that value until they are
		/// set.
		/// </summary>
		DateTime dCreationDate = new DateTime();
		DateTime dLastModifyDate = new DateTime();
		string sCreationUser;
		string sLastModifyUser;
		Item[] mItemList = null;

		// Constructor de copia
		public BatchData(BatchData batch)
		{
			// A null source is ignored, and the new instance keeps every default.
			if(batch != null)
			{
				this.nBatchID = batch.BatchID;
				this.nStatusID = batch.StatusID;
				this.sBatchType = batch.BatchType;
				this.dCreationDate = batch.CreationDate;
				this.dLastModifyDate = batch.LastModifyDate;
				this.sCreationUser = batch.CreationUser;
				this.sLastModifyUser = batch.LastModifyUser;
				Item [] tItemList = null;
				if( batch.ItemList != null)
				{
					int nItems = batch.ItemList.Length;
					// A zero-length source array is not reproduced: the copy gets null, so callers
					// must treat a null ItemList and an empty one alike.
					if(nItems > 0)
					{
						tItemList = new Item[nItems];
						for( int i = 0; i < nItems; i++ )
						{
							tItemList[i] = new Item(batch.ItemList[i]);
						}
					}
				}
				this.mItemList = tItemList;
			}
		}
		
		public BatchData()
		{
		}

		/// <summary>
		/// BatchID
		/// </summary>
		public int BatchID
		{
			get { return nBatchID; }
			set { nBatchID = value; }
		}
		/// <summary>
		/// StatusID
		/// </summary>
		public int StatusID
		{
			get { return nStatusID; }
			set { nStatusID = value; }
		}
		/// <summary>
		/// BatchType
		/// </summary>
		public string BatchType
		{
			get { return sBatchType; }
			set { sBatchType = value; }
		}
		/// <summary>
		/// CreationDate
		/// </summary>
		public DateTime CreationDate
		{
			get { return dCreationDate; }
			set { dCreationDate = value; }
		}
		/// <summary>
		/// LastModifyDate
		/// </summary>
		public DateTime LastModifyDate
		{
			get { return dLastModifyDate; }
			set { dLastModifyDate = value; }
		}

		
		
		/// <summary>
		/// CreationUser
		/// </summary>
		public string CreationUser
		{
			get { return sCreationUser; }
			set { sCreationUser = value; }
		}
		/// <summary>
		/// LastModifyUser
		/// </summary>
		public string LastModifyUser
		{
			get { return sLastModifyUser; }
			set { sLastModifyUser = value; }
		}
		/// <summary>
		/// Array de Items del batch
		/// </summary>
		public Item[] ItemList
		{
			// The getter and setter pass the array reference through, so changes to its elements
			// are seen by every holder of that array.
			get { return mItemList; }
			set { mItemList = value; }
		}
	}
}
