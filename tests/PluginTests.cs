using System.IO;
using IlloJuanModelReplacement;
using ModelReplacement;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the registrations and the current folder are the process's.
public class PluginTests
{
    static PluginTests()
    {
        // Set once, before any test, so every config file is written and read under this new
        // folder.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    }

    private static void LoadPlugin() => new GameObject("BepInEx_Manager").AddComponent<Plugin>();

    private static string ModelFor(string suit) => ModelReplacementAPI.ApplySuit(new GameObject("Player"), suit)?.replacementModel?.name;

    [Fact]
    public void EachSuitGetsItsModel()
    {
        LoadPlugin();
        Assert.Equal("juanpm", ModelFor("Juan Alberto"));
        Assert.Equal("andrespm", ModelFor("Andres"));
        Assert.Equal("guillepm", ModelFor("Guillem"));
        Assert.Equal("bandoleropm", ModelFor("Bandolero"));
        Assert.Equal("filemonpm", ModelFor("Filemon"));
        Assert.Equal("mortadelopm", ModelFor("Mortadelo"));
        Assert.Equal("perapm", ModelFor("Guillerma la Frutitta"));
    }

    [Fact]
    public void JuanAsDefaultGoesOnOtherSuitsOnlyWhenTheSettingIsOn()
    {
        LoadPlugin();
        var path = Path.Combine("BepInEx", "config", "illojuansuitsdannio.cfg");
        Assert.Contains("Enable Juan as default = false", File.ReadAllText(path));
        Assert.Null(ModelFor("Orange suit"));

        // Turning each "= false" into "= true" makes the next load's Bind read true back from the
        // saved file.
        File.WriteAllText(path, File.ReadAllText(path).Replace("= false", "= true"));
        LoadPlugin();
        Assert.Equal("juanpm", ModelFor("Orange suit"));
    }

    [Fact]
    public void RepeatedPopulateAssetsKeepsTheLoadedBundle()
    {
        LoadPlugin();
        var bundle = Assets.MainAssetBundle;
        Assets.PopulateAssets();
        Assert.Same(bundle, Assets.MainAssetBundle);
    }
}
