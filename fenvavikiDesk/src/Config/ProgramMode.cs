/*
 * Lists the modes the program can run in: iDesk, console, offline and CD burning.
 */
namespace fenvavik.iDesk
{
    public enum ProgramMode
    {
        IDESK,
        CONSOLE,
        OFFLINE,
        CDBurning
    }
}
