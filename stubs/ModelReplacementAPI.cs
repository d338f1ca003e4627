// Stand-in for the ModelReplacementAPI mod: keeps the suit registrations and, when a player puts on
// a suit, adds that suit's body replacement to the player, which loads its model.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ModelReplacement
{
    public abstract class BodyReplacementBase : MonoBehaviour
    {
        public GameObject replacementModel { get; private set; }

        protected abstract GameObject LoadAssetsAndReturnModel();

        protected virtual void Awake()
        {
            replacementModel = LoadAssetsAndReturnModel();
        }
    }

    public static class ModelReplacementAPI
    {
        private static readonly Dictionary<string, Type> suitModelReplacements = new Dictionary<string, Type>();
        private static Type defaultModelReplacement;

        public static void RegisterSuitModelReplacement(string suitName, Type bodyReplacementType)
        {
            suitModelReplacements[suitName] = bodyReplacementType;
        }

        public static void RegisterModelReplacementDefault(Type bodyReplacementType)
        {
            defaultModelReplacement = bodyReplacementType;
        }

        // What the game does when a player puts on a suit: the suit's own replacement, else the default.
        public static BodyReplacementBase ApplySuit(GameObject player, string suitName)
        {
            if (!suitModelReplacements.TryGetValue(suitName, out var type))
            {
                type = defaultModelReplacement;
            }
            return type == null ? null : (BodyReplacementBase)player.AddComponent(type);
        }
    }
}
