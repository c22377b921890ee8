/*
 * Two run modes, with implicit values STATIONMANAGER 0 and OLM 1.
 */
namespace fenvavik.OrderLabManager
{
    public enum ProgramMode
    {
        STATIONMANAGER,
        OLM
    }
}
