#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Comandos
{
	/// <summary>
	/// Registro de una actividad temporal que puede ser rehecha o deshecha
	/// </summary>
	public interface IActividad
	{
		#region Propiedades públicas

		/// <summary>
		/// Obtiene la descripción textual de la actividad
		/// </summary>
		string Descripcion
		{
			get;
		}

		/// <summary>
		/// Determina si la actividad agrega figuras al diseño
		/// </summary>
		bool AgregaFiguras
		{
			get;
		}

		/// <summary>
		/// Determina si la actividad elimina figuras del diseño
		/// </summary>
		bool EliminaFiguras
		{
			// Describes this activity only; callers use it together with AgregaFiguras to decide
			// how the figure set changed.
			get;
		}

		/// <summary>
		/// Obtiene la coleccion de registros que describen la alteracion de las figuras afectadas por la actividad
		/// </summary>
		ColeccionFigurasAfectadas FigurasAfectadas
		{
			get;
		}

		/// <summary>
		/// Determina si se puede rehacer una transaccion que ya había sido deshecha, reproduciendo todas las operaciones temporales
		/// </summary>
		bool PuedeRehacerse
		{
			// Callers check this before calling Rehacer; it is only expected to hold after the
			// activity has been undone.
			get;
		}

		/// <summary>
		/// Determina si se puede deshacer una transaccion, eliminando todas las operaciones temporales
		/// </summary>
		bool PuedeDeshacerse
		{
			// Callers check this before calling Deshacer, so an activity that cannot be reverted
			// is skipped instead of half undone.
			get;
		}

		#endregion // Propiedades públicas

		/// <summary>
		/// Descarta una actividad
		/// </summary>
		void Descartar();

		/// <summary>
		/// Rehace una actividad previamente deshecha
		/// </summary>
		void Rehacer();

		/// <summary>
		/// Deshace una actividad
		/// </summary>
		void Deshacer();
	}
}
