namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Cómo se maquetan las hojas de una composición nueva: a mano (una hoja por plantilla,
	/// vacía) o automáticamente con lo elegido en el asistente. Cada valor con los dos nombres
	/// que usan el formulario y el modelo.
	/// </summary>
	public enum ModalidadMaquetacion
	{
		Vacio = 0, ModalidadManual = 0,
		Automatico = 1, ModalidadWizard = 1
	}
}
