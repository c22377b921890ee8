using Int = fenvavik.iDesk.Common.Interfaces;

namespace fenvavik.iDesk.Common.Interfaces
{
    /// <summary>
    /// INavigable must be implemented by all controls having a content when hiding/showing
    /// </summary>
    public interface INavigable
    {
        #region Interface Methods
        /// <summary>
        /// Show and Hide let a container switch between controls without knowing their concrete
        /// type.
        /// </summary>
        void Show();
        void Hide();
        bool Visible
        { get; }
        #endregion
    }
}
