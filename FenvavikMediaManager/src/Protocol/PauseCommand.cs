using System.Collections;
using System.Collections.Specialized;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>Defines the 'pause' server command.</summary>
    public sealed class PauseCommand : MediaManagerCommand
    {
        /// <summary>Creates a new instance of PauseCommand.</summary>
        public PauseCommand(MediaManagerSession session)
            : base(session) { /*nop*/ }


        /// <summary>Gets the name of the command.</summary>
        public override string Name {
            get { return "pause"; }
        }


        /// <summary>Switches the pause mode for the current connection.</summary>
        /// <param name="pause">If set to true the mode switches; otherwise, it
        /// switches back.</param>
        public void Execute(bool pause) {
            IDictionary args = new ListDictionary();
            // "pause" is the server argument name; true turns pause mode on, false turns it off.
            args.Add("pause", pause);

            Execute(args);
        }
    }
}
