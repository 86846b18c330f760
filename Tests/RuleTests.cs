/*
 * Checks three small rules. Byte counts are shown in the largest whole unit, with a fraction only
 * when needed. Values are looked up by key in a key=value language file. Registry values written
 * under a fresh path are read back.
 */
using System;
using System.IO;
using Evretix.Client.pdftoflash;
using PublicUntility;
using Xunit;

public class RuleTests
{
    [Fact]
    public void SizeIsShownInTheLargestWholeUnit()
    {
        Assert.Equal("512 B", ParamLists.GetSize(512));
        Assert.Equal("1.5 KB", ParamLists.GetSize(1536));
        // 2359296 is 2.25 × 1048576, so it shows as 2.25 MB. 3L << 30 is 3 × 2^30, exactly 3 GB,
        // so no decimals are shown.
        Assert.Equal("2.25 MB", ParamLists.GetSize(2359296));
        Assert.Equal("3 GB", ParamLists.GetSize(3L << 30));
    }

    [Fact]
    public void StringListFindsTheValueOfAKey()
    {
        string file = Path.Combine(App.Root, Guid.NewGuid().ToString("N") + ".Lan");
        File.WriteAllText(file, "LangName=English\nMainForm.Turn_Btn = Convert = now\nno value line\n");
        StringList list = new StringList();
        list.LoadFromFile(file);
        Assert.Equal("English", list.GetValue("LangName"));
        // Only the first '=' splits the key from the value, and the spaces around that split are
        // trimmed, so "Convert = now" keeps its inner '='. A missing key gives "", and the line
        // without '=' does not stop the load.
        Assert.Equal("Convert = now", list.GetValue("MainForm.Turn_Btn"));
        Assert.Equal("", list.GetValue("Missing"));
    }

    [Fact]
    public void RegistryKeepsWhatRegisterWritesAndFallsBackWhenMissing()
    {
        string path = "Software\\EvretixTests\\" + Guid.NewGuid().ToString("N");
        RegistryKeys keys = new RegistryKeys("CURRENT_USER");
        Assert.Equal("", keys.GetRegVal(path, ParamLists.KeyName_Regname, ""));
        keys.CreateRegKey(path);
        keys.SetRegVal(path, ParamLists.KeyName_Regname, "user@example.com");
        keys.SetRegVal(path, ParamLists.KeyName_License, "0123abcd");
        Assert.Equal("user@example.com", keys.GetRegVal(path, ParamLists.KeyName_Regname, ""));
        // A second RegistryKeys instance reads the same value, so the value is stored in the
        // registry and not held in the first object.
        Assert.Equal("0123abcd", new RegistryKeys("CURRENT_USER").GetRegVal(path, ParamLists.KeyName_License, ""));
        // Removes the whole test key tree so that repeated runs leave nothing behind under the
        // current user.
        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(path);
    }
}
