/*
 * Three-way choice with implicit values WorkType 0, Familia 1 and Producto 2.
 */
namespace fenvavik.OrderLabManager
{
    public enum TipoCosteFijo
    {
        WorkType,
        Familia,
        Producto
    }
}
