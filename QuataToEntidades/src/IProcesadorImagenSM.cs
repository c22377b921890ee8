using System;


namespace QuataTo.Entidades
{
	public interface IProcesadorImagenSM : IDisposable
	{
		/// <summary>
		/// Comprueba si existe una imagen optimizada de una estampa 
		/// (o si está pendiente de crear)
		/// </summary>
		/// <param name="estampa">Estampa a comprobar</param>
		void ComprobarOptimizacionImagenPedido(Estampa estampa);
		/// <summary>
		/// Comprueba si existe una imagen optimizada de una estampa para imprimir 
		/// (o si está pendiente de crear)
		/// </summary>
		/// <param name="estampa">Estampa optimizar</param>
		void OptimizarImagenPedido(Estampa estampa, bool prioridadBaja);
	}
}
