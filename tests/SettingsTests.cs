/*
 * xUnit tests fixing how ListToDelimitedString joins lists, with commas unless a separator is
 * given, and the plugins config asset file name.
 */
using System.Collections.Generic;
using PM;
using PM.Settings;
using PM.Utils;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void ListsJoinAsTheDocSays()
    {
        Assert.Equal("1,2,3", new List<int> { 1, 2, 3 }.ListToDelimitedString());
        Assert.Equal("", new List<int>().ListToDelimitedString());
        // A null element is expected to give an empty slot, so two commas sit together.
        Assert.Equal("a,,b", new List<string> { "a", null, "b" }.ListToDelimitedString());
    }

    [Fact]
    public void DefinitionPlatformsJoinForTheConfigAsset()
    {
        var definition = new PluginDefinition();
        definition.supportedPlatforms.Add(Platform.iOS);
        definition.supportedPlatforms.Add(Platform.Android);

        // Platforms are expected to print by their enum names, in the order they were added.
        Assert.Equal("iOS;Android", definition.supportedPlatforms.ListToDelimitedString(';'));
        Assert.Equal("PluginsConfig.asset", Constants.pluginsConfigNameWithExtension);
    }
}
