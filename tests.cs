/*
 * Tests the installer against the stub runtime by reading console output, which the stub writes
 * for each native call; xUnit builds a fresh instance per test, so the constructor's line always
 * comes first.
 */
#:package xunit.v3@3.2.2
#:project src
using System;
using System.IO;
using Il2CppInterop.Runtime;
using ST.StateManagement.Installer;
using Xunit;

public class TriggerMessageInstallerTests
{
    private readonly StringWriter output = new StringWriter();

    private readonly TriggerMessageInstaller installer;

    public TriggerMessageInstallerTests()
    {
        Console.SetOut(output);
        installer = new TriggerMessageInstaller();
    }

    [Fact]
    public void NewRunsTheNativeConstructor()
    {
        Assert.Equal($".ctor ran on {installer.Pointer}\n", output.ToString());
    }

    [Fact]
    public void WrappingKeepsThePointerAndRunsNoConstructor()
    {
        Assert.Equal(installer.Pointer, new TriggerMessageInstaller(installer.Pointer).Pointer);
        // Only the fixture's single constructor line is present, so wrapping an existing pointer
        // invoked nothing.
        Assert.Equal($".ctor ran on {installer.Pointer}\n", output.ToString());
    }

    [Fact]
    public void InstallBindingsRunsOnTheNativeObject()
    {
        installer.InstallBindings();
        Assert.EndsWith($"\nInstallBindings ran on {installer.Pointer}\n", output.ToString());
    }

    [Fact]
    public void NativeExceptionComesBackAsIl2CppException()
    {
        // Disposing the writer makes the stub's Console.WriteLine throw, and that failure must
        // reach the caller as an Il2CppException carrying its message.
        output.Dispose();
        Assert.Contains("closed TextWriter", Assert.Throws<Il2CppException>(installer.InstallBindings).Message);
    }
}
