/*
 * Checks two helpers against files on disk: a full read, insert, update and delete round trip with
 * the XML helper, and copying an update list from a feed folder reached through a file URI. The
 * XML steps all edit one scratch file in order, so each assertion depends on the edits before it.
 * An empty attribute argument selects the element's text instead of an attribute.
 */
using System;
using System.IO;
using PublicUntility;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void XmlHelperReadsInsertsUpdatesAndDeletes()
    {
        string file = Path.Combine(App.Root, Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(file, "<root><item name=\"a\">one</item></root>");
        Assert.Equal("one", XmlHelper.Read(file, "/root/item", ""));
        Assert.Equal("a", XmlHelper.Read(file, "/root/item", "name"));

        XmlHelper.Insert(file, "/root", "other", "", "two");
        XmlHelper.Insert(file, "/root/item", "", "size", "3");
        Assert.Equal("two", XmlHelper.Read(file, "/root/other", ""));
        Assert.Equal("3", XmlHelper.Read(file, "/root/item", "size"));

        XmlHelper.Update(file, "/root/other", "", "three");
        XmlHelper.Update(file, "/root/item", "name", "b");
        Assert.Equal("three", XmlHelper.Read(file, "/root/other", ""));
        Assert.Equal("b", XmlHelper.Read(file, "/root/item", "name"));

        XmlHelper.Delete(file, "/root/item", "size");
        XmlHelper.Delete(file, "/root/other", "");
        // After deletion, both the removed attribute and the removed element read back as an empty
        // string, so Read reports absence with "" rather than throwing.
        Assert.Equal("", XmlHelper.Read(file, "/root/item", "size"));
        Assert.Equal("", XmlHelper.Read(file, "/root/other", ""));
    }

    [Fact]
    public void DownAutoUpdateFileCopiesTheUpdateList()
    {
        string feed = UpdateTests.Feed("2.0.0");
        SysUp.UpdateXMLUrl = new Uri(Path.Combine(feed, "UpdateList.xml")).AbsoluteUri;
        string target = Path.Combine(App.Root, Guid.NewGuid().ToString("N"));
        SysUp.DownAutoUpdateFile(target);
        Assert.Equal(File.ReadAllText(Path.Combine(feed, "UpdateList.xml")), File.ReadAllText(Path.Combine(target, "UpdateList.xml")));
        // Feed sets this variable for the whole process, so it is cleared here to keep it from
        // reaching later tests.
        Environment.SetEnvironmentVariable("EVRETIX_UPGRADE_URL", null);
    }
}
