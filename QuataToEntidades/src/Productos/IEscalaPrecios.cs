/*
 * Price scale with a billing mode and starting value; ValorPrecio reports through existeRango
 * whether a range exists for the sheets and copies.
 */
using System;

namespace QuataTo.Entidades.Productos
{
	public interface IEscalaPrecios
    {
		ModoFacturacionEscala ModoFacturacionEscala { get; }
		decimal ValorInicial { get; }
        decimal ValorPrecio(int hojas, int copias, out Boolean existeRango);
    }
}
