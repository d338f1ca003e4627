/*
 * Loads the bundle embedded in this assembly once and keeps it in a static field, from which each
 * suit's replacement class later loads its model prefab.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace IlloJuanModelReplacement {
    public static class Assets{
        public static string mainAssetBundleName = "IlloJuanAndFriends";
        public static AssetBundle MainAssetBundle = null;
        private static string GetAssemblyName() => Assembly.GetExecutingAssembly().GetName().Name.Replace(" ", "_");
        public static void PopulateAssets(){
            if (MainAssetBundle == null){
                Console.WriteLine(GetAssemblyName() + "." + mainAssetBundleName);
                // The resource name is the assembly name with spaces turned into underscores, then
                // a dot, then the bundle name; for example, "My Mod" becomes
                // "My_Mod.IlloJuanAndFriends".
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(GetAssemblyName() + "." + mainAssetBundleName))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }
        }
    }
}
