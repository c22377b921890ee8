/*
 * Sends close_catalog through the base Execute with the catalog id as its only parameter.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Closes an open catalog.
    /// </summary>
    public sealed class CloseCatalogCommand : MediaManagerCommand
    {
        public CloseCatalogCommand(MediaManagerSession session) : base(session)
        {
        }

        public override string Name
        {
            get { return "close_catalog"; }
        }

        public void Execute(string catid)
        {
            IDictionary reqParms = new ListDictionary();
            reqParms.Add("catid", catid);

            // An error answer surfaces as a MediaManagerException from the base Execute; a
            // successful result is ignored.
            Execute(reqParms);
        }
    }
}
