/*
 * Six work categories, numbered from 0 (Copias) to 5 (Mail) in declaration order.
 */
namespace fenvavik.OrderLabManager
{
    public enum WorkTypes
    {
        Copias,
        Albums,
        Gift,
        Composition,
        Cd,
        Mail
    }
}
