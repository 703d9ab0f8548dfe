/*
 * Runs the install commands of the built executable end to end. Each test lays out source and
 * target trees in a fresh temp folder, runs one command through Cli.Run, then checks the exit code
 * and the resulting files. Together they pin down which folders are merged, replaced or kept, that
 * read-only files block neither copying nor deletion, and which inputs end with exit status 255.
 */
namespace InstallAssistant.Tests;

public class InstallerTests
{
    [Fact]
    public void CopySoftwareOverwritesFilesReplacesFoldersAndKeepsUsers()
    {
        var dir = Cli.TempDir();
        string src = Path.Combine(dir, "src"), tgt = Path.Combine(dir, "tgt");
        Cli.Write(Path.Combine(src, "app.ini"), "new");
        // Marked read-only so the copy must both overwrite the old target file and leave the new
        // one writable, as checked below.
        File.SetAttributes(Path.Combine(src, "app.ini"), FileAttributes.ReadOnly);
        Cli.Write(Path.Combine(src, "Bin", "Plugins", "p.dll"), "plugin");
        Cli.Write(Path.Combine(src, "Users", "default.txt"), "default");
        Cli.Write(Path.Combine(tgt, "app.ini"), "old");
        Cli.Write(Path.Combine(tgt, "Bin", "stale.dll"), "stale");
        // The target starts with an old app.ini, an extra Bin file and a user file. Afterwards Bin
        // holds only source content, while Users keeps mine.txt and gets no default.txt.
        Cli.Write(Path.Combine(tgt, "Users", "mine.txt"), "mine");

        Assert.Equal(0, Cli.Run("copySoftware", src, tgt));

        Assert.Equal("new", File.ReadAllText(Path.Combine(tgt, "app.ini")));
        Assert.False(new FileInfo(Path.Combine(tgt, "app.ini")).IsReadOnly);
        Assert.False(File.Exists(Path.Combine(tgt, "Bin", "stale.dll")));
        Assert.Equal("plugin", File.ReadAllText(Path.Combine(tgt, "Bin", "Plugins", "p.dll")));
        Assert.True(File.Exists(Path.Combine(tgt, "Users", "mine.txt")));
        Assert.False(File.Exists(Path.Combine(tgt, "Users", "default.txt")));

        // A target with no existing Users folder does receive the source's Users content.
        var fresh = Path.Combine(dir, "fresh");
        Assert.Equal(0, Cli.Run("copySoftware", src, fresh));
        Assert.Equal("default", File.ReadAllText(Path.Combine(fresh, "Users", "default.txt")));
    }

    [Fact]
    public void DeleteSoftwareRemovesTreeWithReadOnlyFileAndReportsFailure()
    {
        var tgt = Path.Combine(Cli.TempDir(), "app");
        var locked = Path.Combine(tgt, "Bin", "locked.dll");
        Cli.Write(locked, "x");
        File.SetAttributes(locked, FileAttributes.ReadOnly);

        Assert.Equal(0, Cli.Run("deleteSoftware", tgt));

        Assert.False(Directory.Exists(tgt));

        // A target that cannot be removed as a folder is reported, not passed as success.
        var file = Path.Combine(Cli.TempDir(), "app.exe");
        Cli.Write(file, "x");
        // 255 is -1 seen as an 8-bit exit status, and the file must still exist after the failed
        // delete.
        Assert.Equal(255, Cli.Run("deleteSoftware", file));
        Assert.True(File.Exists(file));
    }

    [Fact]
    public void InstallLessonsReplacesOnlyLessons()
    {
        var dir = Cli.TempDir();
        string src = Path.Combine(dir, "SRC"), tgt = Path.Combine(dir, "TGT");
        Cli.Write(Path.Combine(src, "Lessons", "L1", "a.txt"), "lesson");
        Cli.Write(Path.Combine(tgt, "Lessons", "Old", "stale.txt"), "stale");
        Cli.Write(Path.Combine(tgt, "Bin", "keep.dll"), "keep");

        Assert.Equal(0, Cli.Run("installLessons", src, tgt));

        Assert.Equal("lesson", File.ReadAllText(Path.Combine(tgt, "Lessons", "L1", "a.txt")));
        Assert.False(Directory.Exists(Path.Combine(tgt, "Lessons", "Old")));
        Assert.Equal("keep", File.ReadAllText(Path.Combine(tgt, "Bin", "keep.dll")));
    }

    [Fact]
    public void MissingOrUnknownCommandOrTooFewArgumentsExitMinusOne()
    {
        // With no arguments, with an unknown command, and with copySoftware given only one path,
        // each run expects 255.
        Assert.Equal(255, Cli.Run());
        Assert.Equal(255, Cli.Run("upgradeSoftware", Cli.TempDir()));
        Assert.Equal(255, Cli.Run("copySoftware", Cli.TempDir()));
    }
}
