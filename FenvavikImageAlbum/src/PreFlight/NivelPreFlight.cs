namespace Fenvavik.ImageAlbum.PreFlight
{
	/// <summary>
	/// Nivel de severidad para un mensaje pre-flight.
	/// </summary>
	public sealed class NivelPreFlight
	{
		/// <summary>
		/// Private constructor: the class only holds the level strings and is never instantiated.
		/// </summary>
		private	NivelPreFlight()
		{
		}
	
		/// <summary>
		/// Aviso pre-flight del documento, que podría ser causa de fallos en el sistema.
		/// </summary>
		public static readonly string		Advertencias = "warnings";
		/// <summary>
		/// Problema pre-flight del documento, que provocará errores más graves en el procesamiento.
		/// </summary>
		public static readonly string		Errores = "errors";
	}
}
