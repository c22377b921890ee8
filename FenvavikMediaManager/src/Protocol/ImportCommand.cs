/*
 * Turns the catalog id, item ranges and import settings into the parameters of one import request.
 * It sends the request through the base Execute and reads the procedure id out of the answer
 * object.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Fenvavik.MediaManager.Import;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Starts an import procedure (original copy, screen and thumbnail of the items in the
    /// ranges) and returns its id for polling.
    /// </summary>
    public sealed class ImportCommand : MediaManagerCommand
    {
        public ImportCommand(MediaManagerSession session) : base(session)
        {
        }

        public override string Name
        {
            get { return "import"; }
        }

        public void Execute(string catid, ImportSettings settings, MediaItemRange[] ranges, out string procId)
        {
            if (catid == null)
                throw new ArgumentNullException("catid");

            if (settings == null)
                throw new ArgumentNullException("settings");

            IDictionary reqParms = new ListDictionary();
            reqParms.Add("catid", catid);
            // All ranges travel as one formatted string under the key range.
            reqParms.Add("range", MediaItemRange.Format(ranges));
            reqParms.Add("importFiles", settings.IsFilesImportEnabled);
            reqParms.Add("createScreens", settings.IsScreensCreationEnabled);
            reqParms.Add("extractThumbs", settings.IsExtractThumbnailEnabled);
            // Enum settings travel as lower-case names, e.g. TaskExecutionMode.Batch is sent as
            // batch.
            reqParms.Add("mode", EncodeExecutionMode(settings.ExecutionMode));
            reqParms.Add("priority", EncodePriority(settings.Priority));

            // The answer must be a JSON object; null or any other result counts as a missing
            // response.
            IDictionary respVal = Execute(reqParms) as IDictionary;
            if (respVal == null)
                throw new MediaManagerException("missing response");

            object value = respVal["procid"];
            if (value == null)
                throw new MediaManagerException("missing value in response: procid");

            // ToString turns a numeric procid such as 42, which the serializer reads as an int,
            // into "42".
            procId = value.ToString();
        }
    }
}
