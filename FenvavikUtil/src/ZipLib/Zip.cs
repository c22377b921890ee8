using System.IO;

namespace Fenvavik.Util.ZipLib.Zip
{
	/// <summary>
	/// Zip writer of the album renderer (the job zip), on SharpZipLib.
	/// </summary>
	public class ZipOutputStream : ICSharpCode.SharpZipLib.Zip.ZipOutputStream
	{
		public ZipOutputStream(Stream baseOutputStream)
			: base(baseOutputStream)
		{
		}

		public new UseZip64 UseZip64
		{
			get { return (UseZip64)base.UseZip64; }
			set { base.UseZip64 = (ICSharpCode.SharpZipLib.Zip.UseZip64)value; }
		}
	}

	public class ZipEntry : ICSharpCode.SharpZipLib.Zip.ZipEntry
	{
		public ZipEntry(string name)
			: base(name)
		{
		}
	}

	/// <summary>
	/// Off keeps the archive within the classic zip limits; Dynamic uses Zip64 only where needed.
	/// </summary>
	public enum UseZip64
	{
		Off = ICSharpCode.SharpZipLib.Zip.UseZip64.Off,
		On = ICSharpCode.SharpZipLib.Zip.UseZip64.On,
		Dynamic = ICSharpCode.SharpZipLib.Zip.UseZip64.Dynamic,
	}
}
