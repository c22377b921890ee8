using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace fenvavik.utils.FTP
{
	/// <summary>
	/// A server reply that refuses the command; Codigo is the reply code (550, 530...).
	/// </summary>
	public class FtpRespuestaException : WebException
	{
		private readonly int codigo;

		public FtpRespuestaException(int codigo, string respuesta)
			: base(respuesta, WebExceptionStatus.ProtocolError)
		{
			this.codigo = codigo;
		}

		public int Codigo { get { return codigo; } }
	}

	/// <summary>
	/// One FTP session (control connection) of FTPFactory and BaseFTP: login, binary mode,
	/// passive data connections; with ssl, explicit FTPS (AUTH TLS, PROT P). Remote paths
	/// may be written with '\' as the callers do.
	/// </summary>
	internal sealed class FtpSesion : IDisposable
	{
		private readonly string host;
		private readonly bool ssl;
		private readonly int timeout;
		private TcpClient control;
		private Stream stream;
		private StreamReader reader;
		private TcpClient datos;

		public FtpSesion(string host, int port, string user, string password, int timeout, bool ssl)
		{
			this.host = host;
			this.ssl = ssl;
			this.timeout = timeout > 0 ? timeout : 100000;
			control = Conectar(host, port > 0 ? port : 21);
			try
			{
				stream = control.GetStream();
				reader = new StreamReader(stream, Encoding.Default);
				Esperar(null, 220);
				if (ssl)
				{
					Esperar("AUTH TLS", 234);
					stream = Cifrar(stream);
					reader = new StreamReader(stream, Encoding.Default);
				}
				int codigo = Esperar("USER " + (string.IsNullOrEmpty(user) ? "anonymous" : user), 230, 331);
				if (codigo == 331)
					Esperar("PASS " + password, 230, 202);
				if (ssl)
				{
					Esperar("PBSZ 0", 200);
					Esperar("PROT P", 200);
				}
				Esperar("TYPE I", 200);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public bool Abierta { get { return control != null; } }

		public static string Ruta(string path)
		{
			return (path ?? "").Replace('\\', '/');
		}

		/// <summary>
		/// Sends the command (none: reads the greeting) and returns the reply code, which must be
		/// one of ok; any other reply throws FtpRespuestaException.
		/// </summary>
		public int Esperar(string comando, params int[] ok)
		{
			if (control == null)
				throw new WebException("FTP session closed", WebExceptionStatus.ConnectionClosed);
			if (comando != null)
			{
				byte[] linea = Encoding.Default.GetBytes(comando + "\r\n");
				stream.Write(linea, 0, linea.Length);
				stream.Flush();
			}
			string respuesta;
			int codigo = Leer(out respuesta);
			if (Array.IndexOf(ok, codigo) < 0)
				throw new FtpRespuestaException(codigo, respuesta);
			return codigo;
		}

		/// <summary>
		/// Size of a file in bytes (SIZE).
		/// </summary>
		public long Tamano(string path)
		{
			Esperar("SIZE " + Ruta(path), 213);
			return long.Parse(ultimaRespuesta.Substring(4).Trim());
		}

		/// <summary>
		/// Opens a passive data connection and starts the transfer command (RETR, STOR, APPE...).
		/// Close the stream, then call FinDatos.
		/// </summary>
		public Stream AbrirDatos(string comando, long desde)
		{
			Esperar("PASV", 227);
			Match m = Regex.Match(ultimaRespuesta, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
			// The data port is reached on the host of the session: a server behind NAT may
			// announce an address that is not reachable from here.
			datos = Conectar(host, int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value));
			try
			{
				if (desde > 0)
					Esperar("REST " + desde, 350);
				Esperar(comando, 125, 150);
				Stream s = datos.GetStream();
				return ssl ? Cifrar(s) : s;
			}
			catch
			{
				if (datos != null)
					datos.Close();
				datos = null;
				throw;
			}
		}

		public void FinDatos()
		{
			if (datos != null)
			{
				datos.Close();
				datos = null;
			}
			Esperar(null, 226, 250);
		}

		/// <summary>
		/// Cuts the session from another thread; a transfer in progress fails.
		/// </summary>
		public void Dispose()
		{
			TcpClient d = datos, c = control;
			datos = null;
			control = null;
			if (d != null)
				d.Close();
			if (c != null)
				c.Close();
		}

		/// <summary>
		/// Says QUIT and closes.
		/// </summary>
		public void Cerrar()
		{
			try
			{
				if (control != null)
					Esperar("QUIT", 221);
			}
			catch (Exception)
			{
			}
			Dispose();
		}

		private string ultimaRespuesta = "";

		private int Leer(out string respuesta)
		{
			string linea = reader.ReadLine();
			if (linea == null || linea.Length < 3)
				throw new WebException("FTP connection closed by the server", WebExceptionStatus.ConnectionClosed);
			StringBuilder texto = new StringBuilder(linea);
			if (linea.Length > 3 && linea[3] == '-')
			{
				string fin = linea.Substring(0, 3) + " ";
				do
				{
					linea = reader.ReadLine();
					if (linea == null)
						throw new WebException("FTP connection closed by the server", WebExceptionStatus.ConnectionClosed);
					texto.Append("\n").Append(linea);
				}
				while (!linea.StartsWith(fin));
			}
			ultimaRespuesta = linea;
			respuesta = texto.ToString();
			return int.Parse(linea.Substring(0, 3));
		}

		private TcpClient Conectar(string servidor, int puerto)
		{
			TcpClient cliente = new TcpClient();
			IAsyncResult r = cliente.BeginConnect(servidor, puerto, null, null);
			if (!r.AsyncWaitHandle.WaitOne(timeout))
			{
				cliente.Close();
				throw new WebException("FTP connection timed out: " + servidor, WebExceptionStatus.Timeout);
			}
			cliente.EndConnect(r);
			cliente.ReceiveTimeout = timeout;
			cliente.SendTimeout = timeout;
			return cliente;
		}

		private Stream Cifrar(Stream s)
		{
			SslStream seguro = new SslStream(s, false);
			seguro.AuthenticateAsClient(host);
			return seguro;
		}
	}
}
