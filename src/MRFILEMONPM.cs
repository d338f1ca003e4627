using HarmonyLib;
using UnityEngine;
using ModelReplacement;

namespace IlloJuanModelReplacement{
    // MODEL REPLACEMENT CLASSES
    public class MRFILEMONPM : BodyReplacementBase{
        protected override GameObject LoadAssetsAndReturnModel(){
            // load assets: note the structure of the bundle
            string assetName = "filemonpm";
            // The name must match an asset in the bundle exactly; a miss makes LoadAsset return
            // null rather than throw.
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);

        }
    }
}
