/*
 * Round-trips CfgOptions through a SerializationInfo. Data marked 1.0.2 gives back every changed
 * option, while data marked 1.0.0 keeps RefreshRate and UniqueName but leaves HideProtocols and
 * UseChannel false, even though they were saved true.
 */
using System.Runtime.Serialization;
using Vector.CANalyzer.Ethernet.NetworkMonitor;
using Vector.CANalyzer.Serialization;
using Xunit;

public class CfgOptionsTests
{
    // Saves the options as the host does: the component's own entries, then the version entry
    // that the host adds under its own key.
    private static CfgOptions SaveAndRestore(CfgOptions options, SerializationVersion version)
    {
        SerializationInfo info = new SerializationInfo(typeof(CfgOptions), new FormatterConverter());
        options.GetObjectData(info, new StreamingContext());
        // The version goes in after GetObjectData, and the restoring constructor reads it from
        // this key.
        info.AddValue("SerializationVersion", version);
        return new CfgOptions(info, new StreamingContext());
    }

    private static CfgOptions Changed()
    {
        // Every flag is true here, so a false after restore can only mean the value was not read
        // back.
        return new CfgOptions { RefreshRate = 200, Spacing = 120, UniqueName = true, HideProtocols = true, UseChannel = true };
    }

    [Fact]
    public void RestoredOptionsAreTheSavedOnes()
    {
        CfgOptions restored = SaveAndRestore(Changed(), new SerializationVersion(1, 0, 2));

        Assert.Equal(200, restored.RefreshRate);
        Assert.Equal(120, restored.Spacing);
        Assert.True(restored.UniqueName);
        Assert.True(restored.HideProtocols);
        Assert.True(restored.UseChannel);
    }

    [Fact]
    public void DataOfVersion100LeavesTheLaterOptionsFalse()
    {
        // The info still holds true for both later flags, so the false results show that the
        // constructor skips them for this version.
        CfgOptions restored = SaveAndRestore(Changed(), new SerializationVersion(1, 0, 0));

        Assert.Equal(200, restored.RefreshRate);
        Assert.True(restored.UniqueName);
        Assert.False(restored.HideProtocols);
        Assert.False(restored.UseChannel);
    }
}
