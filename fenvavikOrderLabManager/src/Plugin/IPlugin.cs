using System;

namespace fenvavik.OrderLabManager.Plugin
{
    /// <summary>
    /// A plug-in starts processing a job.
    /// </summary>
    public delegate void OnOrderLabManagerPluginStart();

    /// <summary>
    /// Percentage (0 to 100) of the job a plug-in has processed.
    /// </summary>
    public delegate void OnOrderLabManagerPluginProgress(int percent);

    /// <summary>
    /// A plug-in ends processing a job.
    /// </summary>
    public delegate void OnOrderLabManagerPluginEnd();

    /// <summary>
    /// What the order lab manager calls on each plug-in it loads.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Processes the job jobID; 0 when done, else -1 with the reason in statusMessage.
        /// </summary>
        int ProcessOrder(int jobID, ref string statusMessage, params Object[] parameters);

        /// <summary>
        /// Whether the plug-in has a configuration dialog (opened by Config).
        /// </summary>
        bool HasConfig { get; }

        OrderLabManagerPluginInfo PluginInfo { get; }

        string Config(params Object[] parameters);

        event OnOrderLabManagerPluginStart OrderLabManagerPluginStart;
        event OnOrderLabManagerPluginProgress OrderLabManagerPluginProgress;
        event OnOrderLabManagerPluginEnd OrderLabManagerPluginEnd;
    }
}
