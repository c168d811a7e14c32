/*
 * Covers the password dialog's button, a round trip of the XML design file, and the column
 * alignment of the step-1 pair table. The assembly attribute turns off parallel runs for every
 * test class in the assembly, since they share static GTrain state and Settings.Default.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GearsTrain.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GearsTrain.Tests
{
    public class StartTests
    {
        [Fact]
        public void PasswordButtonStoresTypedPasswordAndKeepsItOnBlank()
        {
            // The earlier value is put back in finally, so the test leaves the setting as it found
            // it even when an assertion fails.
            string before = Settings.Default.prUserPassword;
            try
            {
                using (FormPassword form = new FormPassword())
                {
                    // Showing the form makes the button visible, which PerformClick needs before
                    // it raises Click.
                    form.Show();
                    TextBox box = (TextBox)form.Controls["textBoxPassword"];
                    Button button = (Button)form.Controls["buttonPassword"];
                    box.Text = "pass-1234";
                    button.PerformClick();
                    Assert.Equal("pass-1234", Settings.Default.prUserPassword);
                    Assert.Equal(DialogResult.OK, button.DialogResult);

                    // A blank entry must leave the stored password unchanged.
                    box.Text = "";
                    button.PerformClick();
                    Assert.Equal("pass-1234", Settings.Default.prUserPassword);
                }
            }
            finally
            {
                Settings.Default.prUserPassword = before;
            }
        }

        [Fact]
        public void XmlFileWritesAndReadsTrainAndPairRows()
        {
            GTrain.setGTrain("試験", "2", new[] { GTrain.PairType.Spur, GTrain.PairType.Helical });
            XmlFile xml = new XmlFile();
            // Fills the train row from the static train just set up.
            GTrain.setValueXmlFileGTClas(ref xml);
            string[] pair = new string[xml.mGPPageHeliNames.Length];
            for (int i = 0; i < pair.Length; i++) pair[i] = "v" + i;
            pair[0] = "1";
            pair[1] = "Spur";
            // An empty value is not written to the file. getRowValues turns the null read back
            // into "".
            pair[9] = "";
            // The line break inside the output text column must come back unchanged.
            pair[pair.Length - 1] = "行1" + Environment.NewLine + "行2";
            xml.setValueDataTableGPPageHeli(pair);

            string path = Path.GetTempFileName();
            try
            {
                xml.writeXmlFile(path);
                XmlFile read = new XmlFile();
                read.readXmlFile(path);
                // The types come back as one joined string with a trailing comma.
                Assert.Equal(new[] { "試験", "2", "Spur,Helical," }, read.getValueDataTableGTClas());
                Assert.Equal(34, xml.mGPPageHeliNames.Length);
                // The whole list must be exactly one row, equal to the row written.
                Assert.Equal(new[] { pair }, read.getValueDataTableGPPageHeli());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SpurPairTableShowsValuesInAlignedColumns()
        {
            GTrain.setGTrain("", "1", new[] { GTrain.PairType.Spur });
            GPair gp = GTrain.mGPs[0];
            gp.calculate1(new[] { "3", "20", "1", "1.25", "0.38", "0", "", "", "いいえ", "12", "24", "0.6", "0.36", "20", "20" });
            string text = gp.itemsShow1();

            string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // An empty train name is shown as "―", followed by the stage number out of the total.
            Assert.Equal("―\u30001/1段", lines[0]);
            string center = Array.Find(lines, l => l.StartsWith("中心距離 "));
            string angle = Array.Find(lines, l => l.StartsWith("かみ合い圧力角 "));
            Assert.Contains("56.49987", center);
            Assert.Contains("26.08856", angle);
            string module = Array.Find(lines, l => l.StartsWith("モジュール "));
            string teeth = Array.Find(lines, l => l.StartsWith("歯\u3000数 "));
            // The display widths of the two prefixes must be equal, so the values 3 and 12 start
            // at the same column even though the labels differ.
            Assert.Equal(GCalcu.countStringLength(module.Substring(0, module.IndexOf('3'))),
                         GCalcu.countStringLength(teeth.Substring(0, teeth.IndexOf("12"))));
        }
    }
}
