namespace Fenvavik.MediaManager
{
    /// <summary>Simplifies connection management to the Media Manager
    /// server.</summary>
    /// <remarks>This class is basic component in order to create and handle new sessions
    /// to the Media Manager server. It holds the default connection settings every new
    /// <i>unconfigured</i> session will be using at creation.</remarks>
    public sealed class MediaManagerClient
    {
        /// <summary>
        /// Shared template; it is never handed out directly, only cloned.
        /// </summary>
        private static readonly MediaManagerSettings
                _defaultSettings = new MediaManagerSettings();

        private MediaManagerClient() { /*nop*/ }


        /// <summary>Gets a copy of the general purpose settings set as default when
        /// creating new Media Manager sessions.</summary>
        /// <remarks>Each call returns a new copy; changes made to it do not affect the
        /// settings used by <see cref="CreateSession()" />.</remarks>
        public static MediaManagerSettings DefaultSettings {
            // A clone is returned so callers cannot change the shared defaults.
            get { return _defaultSettings.Clone(); }
        }


        /// <summary>Creates a new concrete instance of MediaManagerSession that is
        /// configured using a clone of <see cref="DefaultSettings"/>.</summary>
        /// <returns>A conected sesion.</returns>
        public static MediaManagerSession CreateSession() {
            // Each session gets its own copy, so changes to one session's settings do not leak to
            // others.
            return CreateSession(_defaultSettings.Clone());
        }
     
        /// <summary>Creates a new concrete instance of MediaManagerSession that is
        /// configured using the specified settings.</summary>
        /// <param name="settings">Settings to configure the new session.</param>
        public static MediaManagerSession CreateSession(
                MediaManagerSettings settings) {
            // The settings object is passed as given, with no copy, so later edits by the caller
            // may reach the session.
            return new MediaManagerSession(settings);
        }
    }
}
