/*
 * Sends the "scan" command. It checks its inputs, packs the catalog id, source path, scan settings
 * and batch data into a request dictionary, and sends it through the base Execute. The procedure
 * id from the response is returned through the out parameter, and a missing response or a missing
 * id throws MediaManagerException.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Fenvavik.MediaManager.Scanning;


namespace Fenvavik.MediaManager.Protocol
{
    public sealed class ScanCommand : MediaManagerCommand
    {
        public ScanCommand(MediaManagerSession session) : base(session)
        {
        }

        public override string Name
        {
            get
            {
                return "scan";
            }
        }

        public void Execute(string catid, string sourcePath, ScanSettings settings,
            BatchData batchData, out string procId)
        {
            if (catid == null)
            {
                throw new ArgumentNullException("catid");
            }

            if (sourcePath == null)
            {
                throw new ArgumentNullException("sourcePath");
            }

            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            if (batchData == null)
            {
                throw new ArgumentNullException("batchData");
            }

            IDictionary reqParms = new ListDictionary();

            reqParms.Add("catid", catid);
            reqParms.Add("source", sourcePath);
            reqParms.Add("folderFilter", settings.FolderFilter);
            reqParms.Add("fileFilter", settings.FileFilter);
            reqParms.Add("extractThumbs", settings.IsExtractThumbnailEnabled);
            reqParms.Add("extractMeta", settings.IsExtractMetadataEnabled);
            reqParms.Add("omitHidden", settings.IsOmitHiddenFilesEnabled);
            // Depth is sent as text: "9999" when recursive, otherwise "0".
            reqParms.Add("depth", settings.IsRecursive ? "9999" : "0");
            reqParms.Add("appData", batchData.AppData);
            reqParms.Add("mediaNum", batchData.MediaNum);
            // The priority is encoded by EncodePriority from the base class.
            reqParms.Add("priority", EncodePriority(settings.Priority));

            IDictionary respVal;
            // A response that is not a dictionary is treated the same as no response.
            respVal = Execute(reqParms) as IDictionary;
            if (respVal == null)
            {
                throw new MediaManagerException("missing response");
            }

            object value = respVal["procid"];
            if (value == null)
            {
                throw new MediaManagerException("missing value in response: procid");
            }

            // The id is converted to a string, whatever type the response uses.
            procId = value.ToString();
        }
    }
}
