namespace fenvavik.OrderLabManager.Common
{
    /// <summary>
    /// State of the order lab manager towards its remote job manager.
    /// </summary>
    public enum OlmStatus
    {
        OLMSTATUS_NO_COMMUNICATION,
        OLMSTATUS_SYNCHRONIZED,
        OLMSTATUS_STOPPED,
        OLMSTATUS_UNSYNCHRONIZED
    }
}
