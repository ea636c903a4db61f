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

    [Fact]
    public void SignatureMarksOnlyTheFileItWasAppendedTo()
    {
        string signed = Path.Combine(dir, "signed.txt");
        string plain = Path.Combine(dir, "plain.txt");
        File.WriteAllText(signed, "TargetModel\tBCDx36HP\r\n");
        File.WriteAllText(plain, "TargetModel\tBCDx36HP\r\n");
        FileLib.AppendSignature(signed, "File\tHomePatrol Export File");

        Assert.True(FileLib.IsValid(signed, "File\tHomePatrol Export File"));
        Assert.False(FileLib.IsValid(signed, "File\tHomePatrol Database"));
        Assert.False(FileLib.IsValid(plain, "File\tHomePatrol Export File"));
        Assert.False(FileLib.IsValid(Path.Combine(dir, "missing.txt"), "File\tHomePatrol Export File"));
    }

    [Fact]
    public void FrequenciesOutsideTheReceiveBandsAreRefused()
    {
        Assert.True(FrequencyLib.IsValidated("154.4450", false));
        Assert.False(FrequencyLib.IsValidated("600.0000", false));   // gap between the bands
        Assert.False(FrequencyLib.IsValidated("1500", false));
        Assert.False(FrequencyLib.IsValidated("abc", false));
        Assert.False(FrequencyLib.IsValidated(0u, false));
        Assert.True(FrequencyLib.IsValidated(0u, true));
        Assert.Equal(154445000u, FrequencyLib.ToUInt32(154.445m));
        Assert.False(FrequencyLib.IsValidated(FrequencyLib.ToUInt32(5000m), false));   // past what a uint holds
        Assert.False(FrequencyLib.IsValidated("-150", true));
        // band plan base frequencies may lie in a gap, not outside the whole span
        Assert.True(FrequencyLib.IsInRange("600.0000", false));
        Assert.False(FrequencyLib.IsInRange("10.0000", false));
    }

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
        Assert.Equal("a_b_c", FileLib.ForceValidFileName("a/b:c"));
    }
}
