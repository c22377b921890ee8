using System;

namespace Fenvavik.Util.Sistema
{
	public sealed class UtilesMemoria
	{
		private UtilesMemoria() { }

		/// <summary>
		/// Libera la memoria que ya no se usa (tras una hoja grande, por ejemplo).
		/// </summary>
		public static void CompactarMemoria()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
