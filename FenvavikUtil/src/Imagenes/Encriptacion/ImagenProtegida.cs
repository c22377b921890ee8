using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;

namespace Fenvavik.Util.Imagenes.Encriptacion
{
	/// <summary>
	/// Guarda hojas cifradas con contraseña: el archivo lleva 16 bytes de sal, 16 de vector
	/// inicial y la imagen (en su formato) cifrada con AES-256, con la clave derivada de la
	/// contraseña (PBKDF2, 10000 vueltas). Sin contraseña se guarda en claro.
	/// </summary>
	public sealed class ImagenProtegida
	{
		public void AlmacenarImagen(Bitmap imagen, string ubicacionArchivo, ImageFormat formato, int valorCalidad, string contraseña)
		{
			if (string.IsNullOrEmpty(contraseña))
			{
				UtilesImagenes.AlmacenarImagen(imagen, ubicacionArchivo, formato, valorCalidad);
				return;
			}
			byte[] datos;
			string temporal = Path.GetTempFileName();
			try
			{
				UtilesImagenes.AlmacenarImagen(imagen, temporal, formato, valorCalidad);
				datos = File.ReadAllBytes(temporal);
			}
			finally
			{
				File.Delete(temporal);
			}
			byte[] sal = new byte[16];
			using (RandomNumberGenerator azar = RandomNumberGenerator.Create())
				azar.GetBytes(sal);
			using (Rfc2898DeriveBytes clave = new Rfc2898DeriveBytes(contraseña, sal, 10000))
			using (Aes aes = Aes.Create())
			{
				aes.Key = clave.GetBytes(32);
				aes.GenerateIV();
				using (FileStream salida = File.Create(ubicacionArchivo))
				{
					salida.Write(sal, 0, sal.Length);
					salida.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cifrado = new CryptoStream(salida, aes.CreateEncryptor(), CryptoStreamMode.Write))
						cifrado.Write(datos, 0, datos.Length);
				}
			}
		}
	}
}
