/*
 * Registers a BepInEx plugin that binds an on/off setting and applies every Harmony patch in the
 * assembly at load, removing them when destroyed.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace NoSlopeSlide
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class NoSlopeSlide : BaseUnityPlugin
    {
        public const string PluginGUID = "solrorio.NoSlopeSlide";
        public const string PluginName = "NoSlopeSlide";
        public const string PluginVersion = "0.1.0";

        public static ConfigEntry<bool> Enabled;

        private Harmony _harmony;

        private void Awake()
        {
            // Bound before PatchAll, so patches reading Enabled.Value never find it null.
            Enabled = Config.Bind("General", "Enabled", true, "Enable this mod.");
            _harmony = new Harmony(PluginGUID);
            _harmony.PatchAll();
            Logger.LogInfo($"{PluginName} v{PluginVersion} loaded.");
        }

        /// <summary>
        /// The null check covers the case where Awake never ran.
        /// </summary>
        private void OnDestroy() => _harmony?.UnpatchSelf();
    }
}
