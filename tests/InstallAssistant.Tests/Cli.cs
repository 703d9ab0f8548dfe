/*
 * Launches the built InstallAssistant.exe through mono with the given arguments and returns its
 * exit code. It finds the repository root once, by walking up from the test binaries to the folder
 * holding InstallAssistant.slnx. It also gives each test a fresh temp folder and writes files with
 * their parent folders created.
 */
using System.Diagnostics;

namespace InstallAssistant.Tests;

/// <summary>Runs the built InstallAssistant.exe under Mono, as the README's start command does.</summary>
static class Cli
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "InstallAssistant.slnx"))) dir = dir.Parent!;
        return dir.FullName;
    }

    public static int Run(params string[] args)
    {
        var info = new ProcessStartInfo("mono") { UseShellExecute = false };
        info.ArgumentList.Add(Path.Combine(Root, "src", "bin", "Debug", "net48", "InstallAssistant.exe"));
        foreach (var arg in args) info.ArgumentList.Add(arg);
        info.Environment["MONO_IOMAP"] = "all";
        using var process = Process.Start(info)!;
        process.WaitForExit();
        return process.ExitCode;
    }

    /// <summary>A new empty folder for one test.</summary>
    public static string TempDir()
    {
        var path = Path.Combine(Path.GetTempPath(), "ia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    public static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
    }
}
