using System.IO;
using System.Text;
using Fenvavik.Util.Algoritmos;
using Fenvavik.Util.Validacion;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class AlgoritmosTests
	{
		// The CRC sent with each order file and kept for each rendered sheet is the standard CRC-32.
		[Fact]
		public void FileCrcIsTheStandardCrc32()
		{
			string archivo = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(archivo, Encoding.ASCII.GetBytes("123456789"));
				Assert.Equal(0xCBF43926u, CRC32.Crc32FromFile(archivo));
			}
			finally
			{
				File.Delete(archivo);
			}
		}

		// Settings and catalog rows fall back to the default when a value is missing or unreadable.
		[Fact]
		public void ValuesThatCannotBeReadGiveTheDefault()
		{
			Assert.Equal(300, LectorValor.LeerI(" 300 ", 100));
			Assert.Equal(100, LectorValor.LeerI(System.DBNull.Value, 100));
			Assert.Equal(100, LectorValor.LeerI("abc", 100));
			Assert.Equal(12.5f, LectorValor.LeerF("12,5", 0));
			Assert.True(LectorValor.LeerB("1", false));
			Assert.Equal("", LectorValor.LeerS(null, ""));
		}
	}
}
