using System.Collections;
using System.Collections.Specialized;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>Defines the 'cancel_proc' server command.</summary>
    public sealed class CancelProcCommand : MediaManagerCommand
    {
        /// <summary>Creates a new instance of CancelProcCommand.</summary>
        public CancelProcCommand(MediaManagerSession session)
            : base(session) { /*nop*/ }


        /// <summary>Gets the name of the command.</summary>
        public override string Name {
            get { return "cancel_proc"; }
        }


        /// <summary>Makes an explicit cancelation of an asynchronous procedure
        /// launched in one of the catalogs instantiated in the server.</summary>
        /// <param name="catid">The unique identifier of the catalog which holds
        /// the asynchronous procedure.</param>
        /// <param name="procId">The unique identifier of the procedure call to
        /// cancel. This unique identifier was supplied by the server, as a return
        /// value to the asynchronous procedure call.</param>
        /// <exception cref="MediaManagerException">No asynchronous procedure could
        /// be cancelled because the specified identifier does not exist in the
        /// catalog.</exception>
        public void Execute(string catid, string procId) {
            // Key names "catid" and "procid" are the server's argument names and must match them
            // exactly.
            IDictionary args = new ListDictionary();
            args.Add("catid", catid);
            args.Add("procid", procId);

            Execute(args);
        }
    }
}
