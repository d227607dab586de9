/*
 * Tests the data objects that load from and save to PHP-serialized files. One test parses nested
 * sections from a hand-written body file. Another makes a full round trip with a YouAreHereData
 * and with the program setup. A third checks that Clone copies nested sub-objects instead of
 * sharing them with the original.
 */
using System.IO;
using DataObjects;
using ParagraphData;
using Xunit;
using Utils = Imaging.SDK.Utils;

namespace Tests
{
    public class DataObjectsTests
    {
        static string TempFolder()
        {
            // Each test gets its own randomly named folder under temp. The path ends in a
            // separator so file names can be joined with a plain +.
            string dir = Path.Combine(Path.GetTempPath(), "dataobjects-" + Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FillDataReadsNestedSectionsFromAPhpSerializedFile()
        {
            string dir = TempFolder();
            // PHP serialize format: a:N{...} holds N key/value pairs, s:L:"..." is a string of
            // length L, and i:N is an integer. For example, s:10:"Background" is the 10-letter
            // key. Nested arrays are expected to fill nested objects such as Background.BackColor.
            File.WriteAllText(dir + "body.dat", "a:2:{s:10:\"Background\";a:3:{s:14:\"BackGroundMode\";s:5:\"Image\";"
                + "s:9:\"BackColor\";a:1:{s:5:\"Color\";s:7:\"#123456\";}s:15:\"BackGroundImage\";a:1:{s:4:\"File\";s:6:\"bg.png\";}}"
                + "s:4:\"Font\";a:2:{s:10:\"FontWeight\";s:4:\"bold\";s:8:\"FontSize\";a:2:{s:4:\"Size\";i:14;s:4:\"Unit\";s:2:\"pt\";}}}");
            VisualTemplateDesigner.Settings.MyProjectWorkPath = dir;
            BodyData body = new BodyData().FillData("body.dat");
            Assert.Equal("Image", body.Background.BackGroundMode);
            Assert.Equal("#123456", body.Background.BackColor.Color);
            Assert.Equal("bg.png", body.Background.BackGroundImage.File);
            Assert.Equal("bold", body.Font.FontWeight);
            Assert.Equal(14, body.Font.FontSize.Size);
            Assert.Equal("pt", body.Font.FontSize.Unit);
            // What the file leaves out keeps its default.
            Assert.Equal("#000000", body.Font.Color);
        }

        [Fact]
        public void SavedDataLoadsBackEqual()
        {
            string dir = TempFolder();
            // Values are set at several nesting levels (border side, shadow colour, text shadow,
            // spacer) so the round trip touches each kind of sub-object.
            YouAreHereData data = new YouAreHereData { Align = "left", Height = 44 };
            data.Caption.FontSize.Size = 12;
            data.Link.TextShadow.ShadowColor.Color = "#333333";
            data.Shadow.Blur = 6;
            data.Shadow.Color.Color = "#222222";
            data.Border.Top.Size = 3;
            data.Border.Left.Color.Color = "#ff0000";
            data.Radius.TopLeft = 8;
            data.SpacerChr.Chr = ">";
            data.BackGround.BackColor.Color = "#eeeeee";
            Utils.SavePhpSerialized(data, dir + "yah.dat");
            YouAreHereData read = new YouAreHereData().FillData(dir + "yah.dat");
            // On failure, the message shows the serialized form of what was read back, so the
            // differing field can be seen.
            Assert.True(read.IsEqual(data), Utils.PhpSerializedToString(read));
            Assert.Equal(">", read.SpacerChr.Chr);
            Assert.Equal("#ff0000", read.Border.Left.Color.Color);

            // The program settings go to settings.dat in the documents folder and come back as
            // the global setup.
            Directory.CreateDirectory(ProgramPathes.MyDocsFolder);
            // Save takes the setup as its argument. Load is expected to fill the static
            // ProgramSettings.Setup rather than return a value, so that global is reset just
            // before.
            ProgramSetup setup = new ProgramSetup { SoundOn = false, ShowConfirms = false };
            setup.Save(setup);
            ProgramSettings.Setup = new ProgramSetup();
            new ProgramSetup().Load();
            Assert.False(ProgramSettings.Setup.SoundOn);
            Assert.False(ProgramSettings.Setup.ShowConfirms);
            // ShowTooltips was never set, so its default true is expected to come through the save
            // and load.
            Assert.True(ProgramSettings.Setup.ShowTooltips);
        }

        [Fact]
        public void CloneIsDeep()
        {
            // The copy is changed at every nested level. The original must keep its defaults
            // (right margin 5, font size 0, colours #000000, empty image file), so a copy that
            // shared any sub-object would fail here.
            TextImage org = new TextImage();
            TextImage copy = org.Clone();
            copy.Margin.right = 9;
            copy.TitleFont.FontSize.Size = 20;
            copy.TitleFont.TextShadow.ShadowColor.Color = "#abcdef";
            copy.Border.Top.Color.Color = "#00ff00";
            copy.Shadow.Color.Color = "#0000ff";
            copy.Background.BackColor.Color = "#111111";
            copy.Background.BackGroundImage.File = "x.png";
            Assert.Equal(5, org.Margin.right);
            Assert.Equal(0, org.TitleFont.FontSize.Size);
            Assert.Equal("#000000", org.TitleFont.TextShadow.ShadowColor.Color);
            Assert.Equal("#000000", org.Border.Top.Color.Color);
            Assert.Equal("#000000", org.Shadow.Color.Color);
            Assert.Equal("#000000", org.Background.BackColor.Color);
            Assert.Equal("", org.Background.BackGroundImage.File);
        }
    }
}
