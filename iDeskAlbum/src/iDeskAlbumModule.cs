namespace iDeskAlbum
{
	using Fenvavik;
	using Fenvavik.Util;
	using Fenvavik.Util.Traza;

	/// <summary>
	/// Static entry point for the library; the private constructor prevents instances.
	/// </summary>
	public sealed class iDeskAlbumModule
	{
		private iDeskAlbumModule()
		{
		}
        /// <summary>
        /// Indica el contexto de traza para toda la Dll de iDeskAlbum
        /// </summary>
        public static ContextoTraza Traza = new ContextoTraza();
       
        /// <summary>
         /// Lanza los procesos de inicialización del contexto de image album para que 
        /// el uso de la dll de iDeskAlbum sea correcto y usable
        /// </summary>
        /// <see cref="iDeskAlbumModule"/>
		public static void Initialize()
		{
            // Must run before the library is used, with the shared trace context.
            Fenvavik.ImageAlbum.ContextoImageAlbum.IniciarAplicacion(Traza);
		}

        /// <summary>
		/// Lanza los procesos de finalización del contexto de imagealbum para que cuando 
		/// eliminen los procesos que usan el parámetro iDeskAlbum se liberen bien todos 
		/// los recursos de iDeskAlbum 
		/// </summary>
        /// <see cref="iDeskAlbumModule"/>
        public static void Terminate()
		{
            // The album context is finished before the trace is closed, so its shutdown can still
            // be traced.
            Fenvavik.ImageAlbum.ContextoImageAlbum.FinalizarAplicacion();
            Traza.FinalizarTraza();
		}
	}
}
