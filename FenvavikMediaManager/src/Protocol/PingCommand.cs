using System;
using System.Collections.Generic;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Represents a "ping" command that can be used to test the connectivity and the server version.
    /// This class cannot be inherited.
    /// </summary>
    /// <remarks>
    /// By using this command, the client can check if the server is alive and running and the version of the interprocess protocol (MITC).
    /// </remarks>
    public sealed class PingCommand : MediaManagerCommand
    {
        /// <summary>
        /// Creates a new instance of the <see cref="PingCommand"/> class.
        /// </summary>
        public PingCommand(MediaManagerSession session)
            : base(session)
        {
        }

        /// <summary>
        /// Gets the name of the command to be executed.
        /// </summary>
        public override string Name
        {
            get
            {
                return "ping";
            }
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        public void Execute(out Version serverVersion)
        {
            // Any response that is not a dictionary, including null, is reported as a missing
            // response.
            System.Collections.IDictionary results = this.Execute(EmptyParams) as System.Collections.IDictionary;

            if (results == null)
            {
                throw new MediaManagerException("missing response");
            }

            object val = results["version"];
            if (val == null)
            {
                throw new MediaManagerException("missing value in response: version");
            }

            // The text is parsed by System.Version, so "2.1" gives major 2, minor 1. Malformed
            // text throws from System.Version rather than as a MediaManagerException.
            serverVersion = new Version(val.ToString());
        }
    }
}
