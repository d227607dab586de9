/*
 * Declares the plug-in contract: one method that takes and returns a PluginData.
 */
namespace PluginIF
{
    public interface SeldariaPlugin
    {
        PluginData MyMethod(PluginData data);
    }
}
