using System;
using System.Drawing;

namespace fenvavik.ProfessionalAlbumModel
{
	/// <summary>
	/// A picture as the picture lists show it and hand it on (double click, drag and drop): its
	/// thumbnail, its files and the size of the original in pixels. The saved cart keeps it without
	/// its thumbnail, which is made again from the file.
	/// </summary>
	[Serializable]
	public class ImageDisplayInfo
	{
		private int id;
		private string name;
		private string originalName;
		private string filePath;
		private string originalFilePath;
		private int width;
		private int height;
		private UInt64 fileSize;
		private DateTime date;
		[NonSerialized]
		private Bitmap bitmap;

		public ImageDisplayInfo()
		{
		}

		/// <summary>
		/// A picture of the file path, named after it; the rest is filled when the file is read.
		/// </summary>
		public ImageDisplayInfo(string path)
		{
			filePath = path;
			originalFilePath = path;
			name = System.IO.Path.GetFileName(path);
			originalName = name;
		}

		public int Id { get { return id; } set { id = value; } }
		/// <summary>Name of the file shown (the screen copy once catalogued).</summary>
		public string Name { get { return name; } set { name = value; } }
		/// <summary>Name of the file the user chose.</summary>
		public string OriginalName { get { return originalName; } set { originalName = value; } }
		/// <summary>File shown (the screen copy once catalogued).</summary>
		public string FilePath { get { return filePath; } set { filePath = value; } }
		/// <summary>File of the original picture.</summary>
		public string OriginalFilePath { get { return originalFilePath; } set { originalFilePath = value; } }
		/// <summary>Width of the original in pixels.</summary>
		public int Width { get { return width; } set { width = value; } }
		/// <summary>Height of the original in pixels.</summary>
		public int Height { get { return height; } set { height = value; } }
		public UInt64 FileSize { get { return fileSize; } set { fileSize = value; } }
		/// <summary>Date the picture was taken (or of the file).</summary>
		public DateTime Date { get { return date; } set { date = value; } }
		/// <summary>Thumbnail; null while not loaded.</summary>
		public Bitmap Bitmap { get { return bitmap; } set { bitmap = value; } }

		/// <summary>
		/// A copy of the picture's data sharing the thumbnail, so that a print of it can be changed
		/// apart from the list's item.
		/// </summary>
		public ImageDisplayInfo clone()
		{
			return (ImageDisplayInfo)MemberwiseClone();
		}
	}
}
