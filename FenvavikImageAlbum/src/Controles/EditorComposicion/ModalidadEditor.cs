#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Tipo de editor que adoptará el componente
	/// </summary>
	public enum ModalidadEditor
	{
		/// <summary>
		/// Editor para componer albumes
		/// </summary>
		Album,

		/// <summary>
		/// Editor para componer regalos
		/// </summary>
		Gift,
		/// <summary>
		/// Editor para componer Productos Gran Formato
		/// </summary>
		Composer,

		/// <summary>
		/// Editor de composiciones que mezclan fotos, textos y cliparts del usuario
		/// </summary>
		Mixto,
	}
}
