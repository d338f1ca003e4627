/*
 * Sets the mod up when it is loaded: binds one config option, loads the asset bundle, then maps
 * each suit name to its replacement class so the model API can swap player bodies by suit. The
 * bundle has to be loaded before any replacement builds its model, because each class reads the
 * shared bundle field directly.
 */
using BepInEx;
using UnityEngine;
using ModelReplacement;
using HarmonyLib;
using BepInEx.Configuration;

namespace IlloJuanModelReplacement
{
    [BepInPlugin("illojuansuitsdannio", "IlloJuan and Friends", "0.1.1")]
    [BepInDependency("meow.ModelReplacementAPI", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("x753.More_Suits", BepInDependency.DependencyFlags.HardDependency)]

    // Configs

    public class Plugin : BaseUnityPlugin{
        public static ConfigFile config;
        public static ConfigEntry<bool> defaultJuanSkin { get; private set; }
        private static void InitConfig() {
            defaultJuanSkin = config.Bind("Suits to Replace Settings", "Enable Juan as default", false, "Enable to replace every non-CDC suit with Juan.");
        }
 
 
        void Awake()
        {
            // Configs
            config = Config;
            // This must come after the config field is set, since InitConfig calls Bind on it.
            InitConfig(); 
            
            Assets.PopulateAssets();
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Juan Alberto", typeof(MRJUANPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Andres", typeof(MRANDRESPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Guillem", typeof(MRGUILLEPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Bandolero", typeof(MRBANDOLEROPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Filemon", typeof(MRFILEMONPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Mortadelo", typeof(MRMORTADELOPM));
            ModelReplacement.ModelReplacementAPI.RegisterSuitModelReplacement("Guillerma la Frutitta", typeof(MRPERAPM));
            
            // The entry defaults to false, so Juan becomes the default replacement only when a
            // user turns it on.
            if (defaultJuanSkin.Value){
                ModelReplacementAPI.RegisterModelReplacementDefault(typeof(MRJUANPM));
            }            
            // The Harmony id matches the plugin id, and PatchAll applies any patch classes in this
            // assembly.
            var harmony = new Harmony("illojuansuitsdannio");
            harmony.PatchAll();
                   
            Logger.LogInfo("Plugin illojuansuitsdannio is loaded!");
        }
    }
}
