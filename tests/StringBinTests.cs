using System;
using System.Collections;
using System.IO;
using DesktopWallpaper;
using Xunit;

public class StringBinTests
{
    /// <summary>
    /// Covers a path with a space, an empty string and non-ASCII text, so a round trip must keep
    /// all three.
    /// </summary>
    static readonly string[] Strings = { @"C:\pics\a b.jpg", "", "Grüße" };
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own temp file.
    /// </summary>
    readonly string file = Path.GetTempFileName();

    [Fact]
    public void SaveWritesNoPlainText()
    {
        // Saving a list holding a non-string must throw.
        Assert.ThrowsAny<Exception>(() => new StringBin().StringToBinFile(file, new ArrayList { 1 }));
        new StringBin().StringToBinFile(file, new ArrayList(Strings));
        string text = File.ReadAllText(file);
        Assert.DoesNotContain(Strings[0], text);
        Assert.DoesNotContain(Strings[2], text);
    }

    [Fact]
    public void LoadReplacesListWithSavedStrings()
    {
        // A file of eight zero bytes must fail to load.
        File.WriteAllBytes(file, new byte[8]);
        Assert.ThrowsAny<Exception>(() => new StringBin().StringFromBinFile(file, new ArrayList()));
        new StringBin().StringToBinFile(file, new ArrayList(Strings));
        var list = new ArrayList { "old" };
        new StringBin().StringFromBinFile(file, list);
        // The old entry is gone and saved order is kept.
        Assert.Equal(Strings, list.ToArray());
    }
}
