using System;
using System.Drawing;
using System.IO;

namespace Fenvavik.MediaManager
{
	/// <summary>
	/// Contains media item information.
	/// </summary>
	[Serializable()]
	public sealed class MediaItem : IMediaItemReference
	{
		#region Fields

		// core

		private uint	_id;
		private string	_uid;

		// scan info

		private string		_scanStatus;
		private string		_decodeStatus;
		private string		_importStatus;
		private string		_sourceVolume;
		private string		_sourcePath;
		private string		_sourceType;
		private uint		_sourceFileSize;
		private DateTime	_sourceFileTime;
		private Size		_sourceImageSize;

		// file names

		private string	_thumbName;
		private string	_thumbExt;
		private Size	_thumbImageSize;

		private string	_metadataExt;

		// metadata

		private DateTime	_captureTime;
		private DateTime	_exifTime;
		private int			_orientation;

		// others

		private uint	_originalFileSize;
		private string	_originalExt;
		private Size	_originalImageSize;

		private string	_screenExt;
		private Size	_screenImageSize;

		private int		_mediaNum;
		private string	_appData;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="MediaItem"/> class.
		/// </summary>
		public MediaItem()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MediaItem"/> class.
		/// </summary>
		/// <param name="id">The media identifier.</param>
		/// <param name="uid">The media unique identifier.</param>
		public MediaItem(
			uint	id,
			string	uid)
		{
			if (uid == null)
				throw new ArgumentNullException("uid");

			_id		= id;
			_uid	= uid;
		}

		#endregion

		#region Object Overrides

		/// <summary>
		/// Serves as a hash function for a <see cref="MediaItem"/> type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="MediaItem"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Hashes the uid; an item without a uid, as with the parameterless constructor, hashes to zero.
			if (_uid == null)
				return 0;
			return _uid.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object (can be null).</param>
		/// <returns>
		/// true if the specified Object is equal to the current Object;
		/// otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (!(obj is MediaItem))
				return false;

			MediaItem to = (MediaItem) obj;
			// Items without a uid never equal anything, not even themselves.
			if (this._uid == null || to._uid == null)
				return false;
			if (this._uid.Length < 1 || to._uid.Length < 1)
				return false;

			// Identity is the uid alone, compared ordinal and case-sensitive; Id plays no part.
			return 0 == String.CompareOrdinal(this._uid, to._uid);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			if (_uid == null)
				return String.Empty;

			return _uid;
		}

		#endregion

		/// <summary>
		/// Gets or sets a sequential identifier.
		/// </summary>
		public uint Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Gets or sets a unique identifier.
		/// </summary>
		public string Uid
		{
			get
			{
				return _uid;
			}
			set
			{
				_uid = value;
			}
		}

		/// <summary>
		/// Returns a <see cref="MediaItemReference"/> instance.
		/// </summary>
		/// <returns>a <see cref="MediaItemReference"/> instance</returns>
		public MediaItemReference GetReference()
		{
			return new MediaItemReference(_id, _uid);
		}

		/// <summary>
		/// Determines if the item has any error.
		/// </summary>
		public bool HasAnyError
		{
			get
			{
				return this.HasScanError
					|| this.HasDecodeError
					|| this.HasImportError;
			}
		}

		/// <summary>
		/// Determines if the item's volume has been removed.
		/// </summary>
		public bool IsVolumeRemoved
		{
			get
			{
				// A scan error takes precedence over an import error when checking for a removed
				// volume.
				if (this.HasScanError)
					return _scanStatus.IndexOf("removed") >= 0;
				if (this.HasImportError)
					return _importStatus.IndexOf("removed") >= 0;
				return false;
			}
		}

		/// <summary>
		/// Gets the status resulting from any scan,
		/// decode or import operation.
		/// </summary>
		public string Status
		{
			get
			{
				// The first failing stage wins, in the order scan, decode, import.
				if (this.HasScanError)
					return this.ScanStatus;
				if (this.HasDecodeError)
					return this.DecodeStatus;
				if (this.HasImportError)
					return this.ImportStatus;
				// Any single "ok" makes the item "ok"; with no status at all the result is empty.
				if (this.IsScanOk || this.IsDecodeOk || this.IsImportOk)
					return "ok";
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets/Sets the scan status.
		/// </summary>
		public string ScanStatus
		{
			get
			{
				return _scanStatus;
			}
			set
			{
				_scanStatus = value;
			}
		}

		/// <summary>
		/// Determines whether the scan operation was successful.
		/// </summary>
		public bool IsScanOk
		{
			get
			{
				if (_scanStatus == null)
					return false;
				return 0 == String.CompareOrdinal(_scanStatus, "ok");
			}
		}

		/// <summary>
		/// Determines whether the scan operation had any error.
		/// </summary>
		public bool HasScanError
		{
			get
			{
				if (_scanStatus == null)
					return false;
				// Null and empty both mean the stage has not run, which is neither ok nor an
				// error.
				if (_scanStatus.Length < 1)
					return false;
				// Only the exact lowercase "ok" counts as success; anything else is an error text.
				if (String.CompareOrdinal(_scanStatus, "ok") == 0)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Gets/Sets the decode status.
		/// </summary>
		public string DecodeStatus
		{
			get
			{
				return _decodeStatus;
			}
			set
			{
				_decodeStatus = value;
			}
		}

		/// <summary>
		/// Determines whether the decode operation was successful.
		/// </summary>
		public bool IsDecodeOk
		{
			get
			{
				if (_decodeStatus == null)
					return false;
				return 0 == String.CompareOrdinal(_decodeStatus, "ok");
			}
		}

		/// <summary>
		/// Determines whether the decode status had any error.
		/// </summary>
		public bool HasDecodeError
		{
			get
			{
				if (_decodeStatus == null)
					return false;
				if (_decodeStatus.Length < 1)
					return false;
				if (String.CompareOrdinal(_decodeStatus, "ok") == 0)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Gets/Sets the import status.
		/// </summary>
		public string ImportStatus
		{
			get
			{
				return _importStatus;
			}
			set
			{
				_importStatus = value;
			}
		}

		/// <summary>
		/// Determines whether the import operation was successful.
		/// </summary>
		public bool IsImportOk
		{
			get
			{
				if (_importStatus == null)
					return false;
				return 0 == String.CompareOrdinal(_importStatus, "ok");
			}
		}

		/// <summary>
		/// Determines whether the import status had any error.
		/// </summary>
		public bool HasImportError
		{
			get
			{
				if (_importStatus == null)
					return false;
				if (_importStatus.Length < 1)
					return false;
				if (String.CompareOrdinal(_importStatus, "ok") == 0)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Gets/Sets the source path where the volume is mounted.
		/// </summary>
		public string SourceVolume
		{
			get
			{
				return _sourceVolume;
			}
			set
			{
				_sourceVolume = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the relative path.
		/// </summary>
		public string SourcePath
		{
			get
			{
				return _sourcePath;
			}
			set
			{
				_sourcePath = value;
			}
		}

		/// <summary>
		/// Gets the source folder.
		/// </summary>
		public string SourceFolder
		{
			get
			{
				if (_sourcePath == null || _sourcePath.Length < 1)
					return String.Empty;
				// Returns the folder part of the relative path, e.g. "a\b\c.jpg" gives "a\b".
				return Path.GetDirectoryName(_sourcePath);
			}
		}

		/// <summary>
		/// Gets the source file name.
		/// </summary>
		public string SourceFileName
		{
			get
			{
				if (_sourcePath == null || _sourcePath.Length < 1)
					return String.Empty;
				return Path.GetFileName(_sourcePath);
			}
		}

		/// <summary>
		/// Gets the source file extension (with period).
		/// </summary>
		public string SourceExt
		{
			get
			{
				if (_sourcePath == null || _sourcePath.Length < 1)
					return String.Empty;

				// Includes the period, e.g. ".jpg", and is empty when the path has no extension.
				return Path.GetExtension(_sourcePath);
			}
		}

		/// <summary>
		/// Gets/Sets the source MIME type.
		/// </summary>
		public string SourceType
		{
			get
			{
				return _sourceType;
			}
			set
			{
				_sourceType = value;
			}
		}

		/// <summary>
		/// Determines whether the source MIME type refers
		/// to an image type that is supported by encoding device.
		/// </summary>
		public bool IsSourceImageType
		{
			get
			{
				return MimeTypes.IsKnownImageType(_sourceType);
			}
		}

		/// <summary>
		/// Determines whether the described image in source file is valid.
		/// This depends on image decoding by the host native API.
		/// </summary>
		public bool IsSourceImageValid
		{
			get
			{
				// A zero width or height counts as not decoded.
				return !_sourceImageSize.IsEmpty;
			}
		}

		/// <summary>
		/// Gets/Sets the original source file size (in bytes).
		/// </summary>
		public uint SourceFileSize
		{
			get
			{
				return _sourceFileSize;
			}
			set
			{
				_sourceFileSize = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the original source file time.
		/// </summary>
		public DateTime SourceFileTime
		{
			get
			{
				return _sourceFileTime;
			}
			set
			{
				_sourceFileTime = value;
			}
		}
	
		/// <summary>
		/// Gets/Sets the image size found in source file.
		/// </summary>
		public Size SourceImageSize
		{
			get
			{
				return _sourceImageSize;
			}
			set
			{
				_sourceImageSize = value;
			}
		}

		/// <summary>
		/// Gets/Sets the thumbnail file name. (without extension)
		/// </summary>
		public string ThumbName
		{
			get
			{
				return _thumbName;
			}
			set
			{
				_thumbName = value;
			}
		}

		/// <summary>
		/// Gets/Set the thumbnail file extension.
		/// </summary>
		public string ThumbExt
		{
			get
			{
				return _thumbExt;
			}
			set
			{
				_thumbExt = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a valid thumbnail has been generated.
		/// </summary>
		public bool HasThumbnail
		{
			get
			{
				return !_thumbImageSize.IsEmpty;
			}
		}

		/// <summary>
		/// Gets/Sets the image dimensions of thumbnail.
		/// </summary>
		public Size ThumbImageSize
		{
			get
			{
				return _thumbImageSize;
			}
			set
			{
				_thumbImageSize = value;
			}
		}

		/// <summary>
		/// Gets the thumbnail file name.
		/// </summary>
		public string ThumbFileName
		{
			get
			{
				// The name is built only when the thumbnail's size is known to be non-empty.
				if (!HasThumbnail)
					return String.Empty;

				return ThumbName + ThumbExt;
			}
		}

		/// <summary>
		/// Gets/Sets the original image file extension.
		/// </summary>
		public string OriginalExt
		{
			get
			{
				return _originalExt;
			}
			set
			{
				_originalExt = value;
			}
		}

		/// <summary>
		/// Gets/Sets the original image file length in bytes.
		/// </summary>
		public uint OriginalFileSize
		{
			get
			{
				return _originalFileSize;
			}
			set
			{
				_originalFileSize = value;
			}
		}

		/// <summary>
		/// Gets the original image file name.
		/// </summary>
		public string OriginalFileName
		{
			get
			{
				if (!HasOriginal)
					return String.Empty;

				// Original and screen files share the thumbnail's base name, differing only by
				// extension.
				return ThumbName + OriginalExt;
			}
		}

		/// <summary>
		/// Gets a value indicating whether such original image file exists.
		/// </summary>
		public bool HasOriginal
		{
			get
			{
				// A zero byte size is taken to mean no original file exists.
				return _originalFileSize != 0;
			}
		}

		/// <summary>
		/// Gets/Sets the image size of original image file.
		/// </summary>
		public Size OriginalImageSize
		{
			get
			{
				return _originalImageSize;
			}
			set
			{
				_originalImageSize = value;
			}
		}

		/// <summary>
		/// Gets/Sets the target metadata file extension.
		/// </summary>
		public string MetadataExt
		{
			get
			{
				return _metadataExt;
			}
			set
			{
				_metadataExt = value;
			}
		}

		/// <summary>
		/// Gets/Sets the capture date time.
		/// </summary>
		public DateTime CaptureTime
		{
			get
			{
				return _captureTime;
			}
			set
			{
				_captureTime = value;
			}
		}
		
		/// <summary>
		/// Gets/Sets the Exif date time.
		/// </summary>
		public DateTime ExifTime
		{
			get
			{
				return _exifTime;
			}
			set
			{
				_exifTime = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether an Exif time is available.
		/// </summary>
		public bool HasExifTime
		{
			get
			{
				// DateTime.MinValue marks an absent Exif time.
				return _exifTime != DateTime.MinValue;
			}
		}
	
		/// <summary>
		/// Gets/Sets the Exif orientation.
		/// </summary>
		public int Orientation
		{
			get
			{
				return _orientation;
			}
			set
			{
				_orientation = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a Exif orientation is available.
		/// </summary>
		public bool HasExifOrientation
		{
			get
			{
				// Exif orientation values run from 1 to 8; zero or anything out of range means
				// none.
				return _orientation > 0 && _orientation < 9;
			}
		}

		/// <summary>
		/// Gets the Exif orientation.
		/// </summary>
		public ExifOrientation ExifOrientation
		{
			get
			{
				// Cast without a range check; call HasExifOrientation first.
				return (ExifOrientation) _orientation;
			}
		}

		/// <summary>
		/// Gets/Sets the screen image file extension.
		/// </summary>
		public string ScreenExt
		{
			get
			{
				return _screenExt;
			}
			set
			{
				_screenExt = value;
			}
		}

		/// <summary>
		/// Gets the screen image file name.
		/// </summary>
		public string ScreenFileName
		{
			get
			{
				if (!HasScreen)
					return String.Empty;

				return ThumbName + ScreenExt;
			}
		}

		/// <summary>
		/// Gets a value indicating whether such screen image file exists.
		/// </summary>
		public bool HasScreen
		{
			get
			{
				// Presence of the screen image is judged by its size, not by its extension.
				return !_screenImageSize.IsEmpty;
			}
		}

		/// <summary>
		/// Gets/Sets image size of image file.
		/// </summary>
		public Size ScreenImageSize
		{
			get
			{
				return _screenImageSize;
			}
			set
			{
				_screenImageSize = value;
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
	}
}
