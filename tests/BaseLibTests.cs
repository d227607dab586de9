/*
 * Tests three helpers against temp files: a key=value language reader, a reader and writer for the
 * preview settings held in static fields, and a writer and reader for an XML build record. The
 * temp files are not deleted afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class BaseLibTests
    {
        static string TempFile(string content)
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, content);
            return f;
        }

        [Fact]
        public void LangCtrlReadsValueBetweenFirstAndSecondEquals()
        {
            // The input covers a value holding a second '=', the {{br}} and {{eq}} escapes, a
            // repeated key, spaces around '=' and a line without '='. The asserts expect that the
            // first occurrence wins ("Okay", not "second"), text after the second '=' is dropped,
            // spaces are trimmed, and an unknown key comes back as itself.
            string f = TempFile("_ok=Okay=ignored\r\n_two=a{{br}}b{{eq}}c\r\n_ok=second\r\n_three = spaced\r\nno equals here\r\n");
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(f);
            Assert.Equal("Okay", lc.GetMessages("_ok"));
            Assert.Equal("a" + Environment.NewLine + "b=c", lc.GetMessages("_two"));
            Assert.Equal("spaced", lc.GetMessages("_three"));
            Assert.Equal("_missing", lc.GetMessages("_missing"));
        }

        [Fact]
        public void LangCtrlMarksKeysOfAMissingFile()
        {
            // For a file that doesn't exist, the key is expected back with "F?" in front rather
            // than bare.
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(Path.Combine(Path.GetTempPath(), "no-such-lang.ini"));
            Assert.Equal("F?_ok", lc.GetMessages("_ok"));
        }

        [Fact]
        public void PropertyIOWritesAndReadsThePreviewSettings()
        {
            string f = Path.GetTempFileName();
            // Parameter's members are static, so they are set, written, blanked and then read
            // back; the asserts can only pass if the values came from the file.
            ApacheProps.Parameter.ServerPort = "8081";
            ApacheProps.Parameter.ServerStandard = 1;
            ApacheProps.Parameter.BrowserHash = "/usr/bin/firefox";
            ApacheProps.Parameter.Brower2Name = "Second";
            new ApacheProps.PropertyIO().WriteProperies(f);

            ApacheProps.Parameter.ServerPort = "";
            ApacheProps.Parameter.ServerStandard = 0;
            ApacheProps.Parameter.BrowserHash = "";
            ApacheProps.Parameter.Brower2Name = "";
            new ApacheProps.PropertyIO().ReadProperies(f);

            Assert.Equal("8081", ApacheProps.Parameter.ServerPort);
            Assert.Equal(1, ApacheProps.Parameter.ServerStandard);
            Assert.Equal("Second", ApacheProps.Parameter.Brower2Name);
            // The browser path is checked on Pathes.InstalledBrowser.BrowserHash, not on
            // Parameter, where it was set before writing.
            Assert.Equal("/usr/bin/firefox", Pathes.InstalledBrowser.BrowserHash);
        }

        [Fact]
        public void XmlctrlWritesABuildRecordAndReadsIt()
        {
            string f = Path.GetTempFileName();
            BuiltCtrl.Xmlctrl x = new BuiltCtrl.Xmlctrl();
            // The bool true reads back as the string "true"; an element that was never written
            // reads as "".
            x.XmlWrite("42", "2026-12-13", "built", f, true);
            Assert.Equal("42", x.XmlRead("id", f));
            Assert.Equal("built", x.XmlRead("state", f));
            Assert.Equal("true", x.XmlRead("valid", f));
            Assert.Equal("", x.XmlRead("nothing", f));
        }
    }
}
