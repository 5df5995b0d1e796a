/*
 * Runs the bundled NAnt under mono on build files, checking its exit code and console output, and
 * calls runtimeAssemblies directly.
 */
using System.Diagnostics;
using Boo.NAnt;
using Xunit;

public class BooTaskTests
{
    /// <summary>
    /// Reads all output before WaitForExit so that a full pipe can't block NAnt, and passes that
    /// output as the assertion message so a failing run shows why it failed.
    /// </summary>
    static string RunNAnt(string buildFile, int exitCode)
    {
        string root = System.AppDomain.CurrentDomain.BaseDirectory + "/../../../../";
        var nant = Process.Start(new ProcessStartInfo("mono", root + "BooNAnt/src/bin/Debug/net48/nant/NAnt.exe -buildfile:" + root + buildFile) { UseShellExecute = false, RedirectStandardOutput = true });
        string output = nant.StandardOutput.ReadToEnd();
        nant.WaitForExit();
        Assert.True(nant.ExitCode == exitCode, output);
        return output;
    }

    [Fact]
    public void ExampleRunsPrintsInOrder()
    {
        Assert.Matches("first script\\s+Hello from the second", RunNAnt("BooNAnt/example.build", 0));
    }

    [Fact]
    public void UnknownNamespaceAndStatementFailTheBuild()
    {
        // Both errors cite source1: the bad namespace on its first line and the unknown statement
        // on its third.
        Assert.Matches("BUILD FAILED[^!]*source1\\(1\\): namespace not found: No.Such\\s+source1\\(3\\): unknown statement: frobnicate", RunNAnt("tests/failing.build", 1));
    }

    [Fact]
    public void RuntimeAssembliesSkipsBlankNames()
    {
        // Blank and whitespace-only names are dropped, while other names keep their spaces.
        Assert.Equal(new[] { "a.dll", " b.dll " }, BooTaskModule.runtimeAssemblies(new[] { "a.dll", "", "  ", " b.dll " }));
    }
}
