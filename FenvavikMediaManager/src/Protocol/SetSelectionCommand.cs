/*
 * Sends "set_selection" with the catalog id and the ranges as comma-separated text.
 * MediaItemRange.Format turns null or empty ranges into an empty string. Any response is ignored.
 */
using System.Collections;
using System.Collections.Specialized;


namespace Fenvavik.MediaManager.Protocol
{
    public sealed class SetSelectionCommand : MediaManagerCommand
    {
        public SetSelectionCommand(MediaManagerSession session) : base(session)
        {            
        }

        public override string Name
        {
            get {
                return "set_selection";
            }
        }
        
        /// <summary>
        /// No argument is checked here; callers such as MediaCatalog validate the ranges first.
        /// </summary>
        public void Execute(string catid, MediaItemRange[] ranges)
        {
            IDictionary reqParms = new ListDictionary();
            reqParms.Add("catid", catid);

            string rangesStr = MediaItemRange.Format(ranges);
            reqParms.Add("range", rangesStr);

            Execute(reqParms);
        }
    }
}
