namespace fenvavik.OrderLabManagerConfig
{
    /// <summary>
    /// A mailbox of the order lab manager, the one mailbox maintenance reports on.
    /// </summary>
    public class MailBox
    {
    }
}
