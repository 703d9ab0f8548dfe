/*
 * Starts the StatisticsService program from stubs as a separate dotnet process that logs to a
 * fresh file. It runs report commands of the built executable against that server, then kills it
 * and reads back the log. The log has one tab-separated line per request: the operation name
 * followed by Name=value parameters. The tests check operation names, parameter order and values,
 * and the exit status when no server is running.
 */
using System.Diagnostics;

namespace InstallAssistant.Tests;

/// <summary>Runs the report commands against the built statistics stand-in from stubs/.</summary>
public class ReporterTests
{
    static Process StartStandIn(string log)
    {
        var info = new ProcessStartInfo("dotnet") { UseShellExecute = false, RedirectStandardOutput = true };
        info.ArgumentList.Add(Path.Combine(Cli.Root, "stubs", "StatisticsService", "bin", "Debug", "net10.0", "StatisticsService.dll"));
        info.ArgumentList.Add(log);
        var process = Process.Start(info)!;
        // Reading the first output line waits for the startup message, which is printed only after
        // listener.Start, so no command runs before the port accepts requests.
        process.StandardOutput.ReadLine(); // written once it listens
        return process;
    }

    static string[] Report(params string[][] commands)
    {
        var log = Path.Combine(Cli.TempDir(), "statistics.log");
        using var standIn = StartStandIn(log);
        try
        {
            foreach (var command in commands) Assert.Equal(0, Cli.Run(command));
        }
        finally
        {
            // Killed in finally so the port is released even when an assertion fails; the log is
            // read only after the process has exited.
            standIn.Kill();
            standIn.WaitForExit();
        }
        return File.ReadAllLines(log);
    }

    [Fact]
    public void ReportIdSendsArgumentsInServiceOrder()
    {
        var line = Assert.Single(Report(["reportId", "os", "installer", "software", "distributor", "email", "name", "phone", "country"])).Split('\t');

        Assert.Equal("ReportIdentification", line[0]);
        Assert.StartsWith("Hardware_ID=", line[1]);
        Assert.Equal(["Installer_Version=installer", "Distributor_ID=distributor", "Os_ID=os", "Customer_Email=email",
            "Software_Version=software", "Customer_Name=name", "Customer_Phone=phone", "Customer_Country=country"], line[2..]);
    }

    [Fact]
    public void InstallUninstallAndErrorReportsAreLogged()
    {
        var lines = Report(["reportInstall", "copied files"], ["reportUninstall", "too slow"], ["reportError", "2", "disk full"])
            .Select(l => l.Split('\t')).ToArray();

        Assert.Equal(3, lines.Length);
        // Index 1 is skipped in each line, so the first parameter is not compared here.
        Assert.Equal(["ReportInstallation", "StepDescription=copied files"], [lines[0][0], lines[0][2]]);
        Assert.Equal(["ReportUninstallation", "UninstallReason=too slow"], [lines[1][0], lines[1][2]]);
        Assert.Equal(["ReportError", "ErrorLevel=2", "ErrorDescription=disk full"], [lines[2][0], .. lines[2][2..]]);
    }

    [Fact]
    public void ReportWithoutServerExitsMinusOne()
    {
        Assert.Equal(255, Cli.Run("reportInstall", "copied files"));
    }
}
