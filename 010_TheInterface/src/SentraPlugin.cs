using System.Collections.Generic;

namespace PluginIF
{
    /// <summary>
    /// The contract of an advanced plug-in: the host finds every type in plugins\advanced\*\*.dll
    /// that implements it.
    /// </summary>
    public interface SentraPlugin
    {
        bool Init();
        string GetID();
        PluginData GetAllInfos();
        /// <summary>Opens the plug-in's editor on the paragraph's files and returns the data it was given.</summary>
        PluginData PlugEditor(PluginData data);
        List<string> GetUsedImages(PluginData data);
        List<string> GetUsedDownloads(PluginData data);
    }
}
