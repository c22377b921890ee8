/*
 * Sends an open_catalog request with the folder path, the persist flag and an optional log path,
 * and hands back the catalog id from the answer object; close_catalog and import take this id as
 * their catid.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Opens (or creates) a catalog stored in a folder and returns its id.
    /// </summary>
    public sealed class OpenCatalogCommand : MediaManagerCommand
    {
        public OpenCatalogCommand(MediaManagerSession session) : base(session)
        {
        }

        public override string Name
        {
            get { return "open_catalog"; }
        }

        public void Execute(string catalogPath, bool persist, string logPath, out string catid)
        {
            IDictionary reqParms = new ListDictionary();
            reqParms.Add("path", catalogPath);
            reqParms.Add("persist", persist);
            // A null log path is sent as an empty string rather than as JSON null.
            reqParms.Add("log", logPath == null ? string.Empty : logPath);

            // Any result that is not a JSON object, null included, is reported as a missing
            // response.
            IDictionary respVal = Execute(reqParms) as IDictionary;
            if (respVal == null)
                throw new MediaManagerException("missing response");

            object value = respVal["catid"];
            if (value == null)
                throw new MediaManagerException("missing value in response: catid");

            // ToString turns a numeric catid into its decimal text.
            catid = value.ToString();
        }
    }
}
