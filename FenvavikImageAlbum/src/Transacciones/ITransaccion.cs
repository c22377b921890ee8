#region Using directives
using Fenvavik.ImageAlbum.Comandos;


#endregion

namespace Fenvavik.ImageAlbum.Transacciones
{
	/// <summary>
	/// Registro de una transacción ejecutada sobre un diseño que ha sido modificado
	/// </summary>
	public interface ITransaccion
	{
		#region Propiedades públicas

		/// <summary>
		/// Obtiene la coleccion de registros que describen la alteracion de las figuras afectadas por la operacion
		/// </summary>
		ColeccionFigurasAfectadas FigurasAfectadas
		{
			// Holds the records of how each affected figure changed, which undo and redo use to
			// restore or reapply the changes.
			get;
		}

		/// <summary>
		/// Determina si una transaccion es reversible. Una transaccion no reversible se confirma inmediatamente y su deshacer y rehacer es ignorado
		/// </summary>
		bool EsReversible
		{
			// When false, the transaction is confirmed at once and Deshacer and Rehacer have no
			// effect, so PuedeDeshacer and PuedeRehacer should not be relied on to undo it.
			get;
		}

		/// <summary>
		/// Determina si la transaccion agrega figuras al diseño
		/// </summary>
		bool AgregaFiguras
		{
			get;
		}

		/// <summary>
		/// Determina si la transaccion elimina figuras del diseño
		/// </summary>
		bool EliminaFiguras
		{
			get;
		}

		/// <summary>
		/// Determina si se puede deshacer una transaccion, eliminando todas las operaciones temporales
		/// </summary>
		bool PuedeDeshacer
		{
			// Callers check this before Deshacer; a confirmed transaction blocks undo but may
			// still allow redo.
			get;
		}

		/// <summary>
		/// Determina si se puede rehacer una transaccion que ya había sido deshecha, reproduciendo todas las operaciones temporales
		/// </summary>
		bool PuedeRehacer
		{
			// Callers check this before Rehacer; it only applies to a transaction that has already
			// been undone.
			get;
		}

		#endregion // Propiedades públicas

		#region Métodos públicos

		/// <summary>
		/// Descarta una transaccion no confirmada ni aplicada
		/// </summary>
		void Descartar();

		/// <summary>
		/// Confirma una transaccion, impidiendo el deshacer aunque permitiendo el rehacer
		/// </summary>
		void Confirmar();

		/// <summary>
		/// Deshace una transaccion confirmada
		/// </summary>
		void Deshacer();

		/// <summary>
		/// Rehace una transaccion previamente deshecha
		/// </summary>
		void Rehacer();

		#endregion
	}
}
