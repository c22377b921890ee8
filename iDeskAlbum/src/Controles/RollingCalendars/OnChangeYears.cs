/*
 * Delegate type for callbacks that receive a single year as an int.
 */
namespace iDeskAlbum.Controles.RollingCalendars
{
    public delegate void OnChangeYear(int iYear);
}
