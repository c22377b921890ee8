namespace iDeskAlbum.Presentacion.Appearances
{
	using fenvavik.ViewInterfaces;


	//---------------------------------------------------------------------------
	/// <summary>
	/// Clase que define la aparencia de la vista Hacer Album
	/// </summary>
	public class AppearanceRevisarComposer : IAppearanceBase
	{
        /// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="iDeskAlbum.Presentacion.Appearances.AppearanceRevisarComposer"/>.
		/// </summary>
        public AppearanceRevisarComposer()
		{
		}
	}
}
