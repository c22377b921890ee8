/*
 * Holds two static helpers. One is a table-driven CRC-32 over a file's bytes, read in 64 KB
 * blocks; the other is an in-place shuffle of a list driven by a seeded Random.
 */
using System;
using System.IO;

namespace Fenvavik.Util.Algoritmos
{
	/// <summary>
	/// CRC-32 (IEEE 802.3, el de zip y PNG) de un archivo.
	/// </summary>
	public sealed class CRC32
	{
		private static readonly uint[] tabla = CrearTabla();

		private CRC32() { }

		public static uint Crc32FromFile(string ubicacion)
		{
			// The register starts at all ones and is inverted at the end; skipping either step
			// gives a different checksum.
			uint crc = 0xFFFFFFFF;
			byte[] bufer = new byte[65536];
			using (FileStream fs = new FileStream(ubicacion, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				int leidos;
				while ((leidos = fs.Read(bufer, 0, bufer.Length)) > 0)
					for (int i = 0; i < leidos; i++)
						crc = tabla[(crc ^ bufer[i]) & 0xFF] ^ (crc >> 8);
			}
			return ~crc;
		}

		private static uint[] CrearTabla()
		{
			uint[] t = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				t[n] = c;
			}
			return t;
		}
	}

	/// <summary>
	/// Barajado aleatorio reproducible: la misma semilla da el mismo orden.
	/// </summary>
	public sealed class RandomShuffle
	{
		private RandomShuffle() { }

		public static void Shuffle(int semilla, System.Collections.IList lista)
		{
			Random azar = new Random(semilla);
			// Fisher–Yates: each position from the end swaps with a random one at or before it;
			// lists with 0 or 1 items are left unchanged.
			for (int i = lista.Count - 1; i > 0; i--)
			{
				int j = azar.Next(i + 1);
				object temp = lista[i];
				lista[i] = lista[j];
				lista[j] = temp;
			}
		}
	}
}
