// The host's part: the mod loader adds Plugin to a game object, then each suit named on the command
// line is put on a new player.
using System;
using IlloJuanModelReplacement;
using ModelReplacement;
using UnityEngine;

new GameObject("BepInEx_Manager").AddComponent<Plugin>();
foreach (var suit in args)
{
    var replacement = ModelReplacementAPI.ApplySuit(new GameObject("Player"), suit);
    Console.WriteLine($"{suit}: {replacement?.replacementModel?.name ?? "no replacement"}");
}
