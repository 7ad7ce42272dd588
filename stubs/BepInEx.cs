// Stand-in for BepInEx, the plugin host, with settings held in memory, and HarmonyX's UnpatchSelf.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.Component
    {
        protected Configuration.ConfigFile Config { get; } = new();
        protected ManualLogSource Logger { get; } = new();
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => System.Console.WriteLine(data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// Ignores all but the default; BepInEx reads any saved value from its config file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}

namespace HarmonyLib
{
    public static class HarmonyX
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}
