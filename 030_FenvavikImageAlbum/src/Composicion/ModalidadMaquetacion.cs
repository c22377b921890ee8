namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Cómo se maquetan las hojas de una composición nueva: vacías, a mano (una hoja por
	/// plantilla), automáticamente o con el asistente.
	/// </summary>
	public enum ModalidadMaquetacion
	{
		Vacio,
		ModalidadManual,
		Automatico,
		ModalidadWizard
	}
}
