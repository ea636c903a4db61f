/*
 * Checks that a settings file header is accepted with target model BCDx36HP and version 1.00 and
 * refused, by an ApplicationException, when the version is 0.50 or the model differs. It also
 * checks that the file-name helpers refuse a separator, an empty name and a reserved device name,
 * and turn bad characters into underscores. Each test instance works in its own temporary folder,
 * made in the constructor and removed in Dispose.
 */
using System;
using System.IO;
using HomePatrol_Sentinel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FoundationTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "foundation_" + Guid.NewGuid().ToString("N"));

    public FoundationTests() { Directory.CreateDirectory(dir); }

    public void Dispose() { FileLib.ForceDeleteDirectory(dir); }

    [Theory]
    [InlineData("TargetModel\tBCDx36HP\nFormatVersion\t1.00\n", true)]
    [InlineData("TargetModel\tBCDx36HP\nFormatVersion\t0.50\n", false)]
    [InlineData("TargetModel\tOther\nFormatVersion\t1.00\n", false)]
    public void FileHeaderVersionIsChecked(string text, bool accepted)
    {
        string name = Path.Combine(dir, "header.cfg");
        File.WriteAllText(name, text);
        SntlFileHeader header = new SntlFileHeader(SntlFileType.Profile_Config);
        if (accepted)
            header.ReadFile(name);
        else
            Assert.Throws<ApplicationException>(() => header.ReadFile(name));
    }

    [Fact]
    public void FileNamesWithInvalidCharactersOrReservedNamesAreRefused()
    {
        Assert.True(FileLib.IsValiedFilename("My Profile"));
        Assert.False(FileLib.IsValiedFilename("a/b"));
        Assert.False(FileLib.IsValiedFilename(""));
        Assert.False(FileLib.IsNotReservedName("com1"));
        Assert.True(FileLib.IsNotReservedName("Company"));
        // Each of the slash and the colon becomes one underscore, so "a/b:c" gives "a_b_c".
        Assert.Equal("a_b_c", FileLib.ForceValidFileName("a/b:c"));
    }
}
