/*
 * Checks DebuggingProperties: the debuggable-assembly test on three inputs, the flag after
 * clearing its private field, and the SetIsDebug override.
 */
using System.Reflection;
using Sytazo.ComponentModel;
using Xunit;

public class DebuggingPropertiesTests
{
    [Fact]
    public void IsDebuggableAssemblyNeedsEditAndContinue()
    {
        Assert.True(DebuggingProperties.IsDebuggableAssembly(typeof(DebuggingPropertiesTests).Assembly));
        Assert.False(DebuggingProperties.IsDebuggableAssembly(typeof(object).Assembly));
        // A null assembly is expected to yield false, not throw.
        Assert.False(DebuggingProperties.IsDebuggableAssembly(null));
    }

    [Fact]
    public void IsDebugIsFalseUnderReleaseTestHost()
    {
        typeof(DebuggingProperties).GetField("_isDebug", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        Assert.False(DebuggingProperties.IsDebug);
    }

    [Fact]
    public void SetIsDebugOverridesComputedAnswer()
    {
        var computed = DebuggingProperties.IsDebug;
        // Negating the computed value makes the assertion fail if the setter were ignored.
        DebuggingProperties.SetIsDebug(!computed);
        Assert.Equal(!computed, DebuggingProperties.IsDebug);
    }
}
