namespace Fenvavik.MediaManager.Maquetado
{
	/// <summary>
	/// Modos de cálculo (ProcessingMode) del reparto de fotos en hojas de PictureDispatcher.Algo.
	/// </summary>
	public sealed class RecursionTypes
	{
		private RecursionTypes() {}

		/// <summary>Reparto por acontecimientos del histograma de fechas.</summary>
		public const int Classic = 0;
		/// <summary>Reparto uniforme.</summary>
		public const int Default = 1;
		/// <summary>Reparto cronológico con los límites absolutos de fotos por hoja.</summary>
		public const int Chronological = 2;
		/// <summary>Reparto aleatorio alrededor de la media de fotos por hoja.</summary>
		public const int Random = 3;
	}
}
