using System;

namespace Fenvavik.MediaManager.Scanning
{
	/// <summary>
	/// Holds the data applied to a batch of scanned media items.
	/// </summary>
	public sealed class BatchData
	{
		private string _appData;
		private int _mediaNum;

		/// <summary>
		/// Creates an instance of <see cref="BatchData"/>
		/// </summary>
		public BatchData()
		{
			// AppData starts empty rather than null; MediaNum defaults to zero.
			_appData = String.Empty;
		}

		/// <summary>
		/// Creates an instance of <see cref="BatchData"/>
		/// </summary>
		/// <param name="appData">The application data.</param>
		/// <param name="mediaNum">The media number.</param>
		public BatchData(
			string appData,
			int mediaNum)
		{
			// A null appData is stored as empty, though the AppData setter accepts null.
			_appData	= appData == null ? String.Empty : appData;
			_mediaNum	= mediaNum;
		}

		/// <summary>
		/// Gets/Sets application data.
		/// </summary>
		public string AppData
		{
			get
			{
				return _appData;
			}
			set
			{
				_appData = value;
			}
		}

		/// <summary>
		/// Gets/Sets the media number.
		/// </summary>
		public int MediaNum
		{
			get
			{
				return _mediaNum;
			}
			set
			{
				_mediaNum = value;
			}
		}
	}
}
