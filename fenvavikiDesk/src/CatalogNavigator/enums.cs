/*
 * Two enumerations: a three-state process machine state and a restriction kind.
 */
namespace fenvavik.iDesk
{
    #region ProcessMachineState
    /// <summary>
    /// Stop is zero, so a field of this type that was never assigned reads as Stop.
    /// </summary>
    public enum ProcessMachineState
    {
        Stop = 0,
        Running = 1,
        Pause = 2
    };
    #endregion ProcessMachineState

    /// <summary>
    /// The values start at 1, so default(RestrictionType) is 0 and matches neither named member.
    /// </summary>
    public enum RestrictionType
    {
        BY_WORKTYPE = 1,
        BY_COLLECTION = 2
    }
}
