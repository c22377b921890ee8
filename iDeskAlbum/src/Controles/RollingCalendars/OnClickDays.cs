/*
 * Delegate type for callbacks that receive a year and a month as ints.
 */
namespace iDeskAlbum.Controles.RollingCalendars
{
    public delegate void OnSelectMonth(int iYear, int month);
}
