/*
 * Drives Form1 through its menu commands: saving and reopening a design, writing pair and train
 * CSV files, writing a pair DXF, and clearing the train. TwoStageDesign fills the train tab
 * through TrainTests.Fill and builds the pages with setGTrain. It then runs each pair's
 * calculate1-3 and itemsShow1-3 and loads the same inputs, plus the step-3 text, into each page
 * control. All these tests change static GTrain state, and the assembly attribute in StartTests
 * runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GearsTrain.Tests
{
    public class MenuTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own directory. Dispose
        /// deletes it recursively, together with every file written inside.
        /// </summary>
        private readonly string mDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public MenuTests()
        {
            Directory.CreateDirectory(mDir);
        }

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// The Z1/Z2 fields (20,40 and 15,45) match the train rows given to Fill. Basic2 adds a 15°
        /// helix angle with opposite hands.
        /// </summary>
        private static readonly string[] Basic1 = "2,20,1,1.25,0.38,0,,,いいえ,20,40,0,0,20,20".Split(',');
        private static readonly string[] Basic2 = "2,20,1,1.25,0.38,15,右,左,いいえ,15,45,0,0,20,20".Split(',');

        // A two-stage design set up through the train tab; each page shows its pair calculated
        // through step 3, as the page's buttons leave it.
        private static Form1 TwoStageDesign()
        {
            Form1 form = new Form1();
            TrainTests.Fill(form, "試験", 2,
                            new[] { "平歯車対", "20", "40", "0.98" }, new[] { "はすば歯車対", "15", "45", "0.98" },
                            new[] { "1000", "10000" });
            form.setGTrain();
            TabControl tabs = TrainTests.Find<TabControl>(form, "tabControl1");
            string[][] basics = { Basic1, Basic2 };
            for (int i = 0; i < 2; i++)
            {
                GPair gp = GTrain.mGPs[i];
                gp.calculate1(basics[i]);
                gp.calculate2("3,5,3.5,3.5".Split(','));
                gp.calculate3("0,0,0,0".Split(','));
                gp.itemsShow1();
                gp.itemsShow2();
                string output = gp.itemsShow3();
                // Page order is 15 basic, 4 thickness, 4 design and 8 drive values, followed by
                // the output text. That is 32 values, matching the pair file's 34 columns less
                // PairNumber and PairType.
                string[] values = basics[i].Concat("3,5,3.5,3.5,0,0,0,0,1000,10000,0.1,20,S45C,S45C,200,200".Split(','))
                                           .Concat(new[] { output }).ToArray();
                ((ControlInvGP)tabs.TabPages[i + 1].Controls[0]).setValueObjectGPPageHeli(values);
            }
            return form;
        }

        [Fact]
        public void SavedDesignOpensWithSameValuesAndOutputs()
        {
            string path = Path.Combine(mDir, "design.xml");
            string[] outputs = new string[2];
            using (Form1 form = TwoStageDesign())
            {
                TabControl tabs = TrainTests.Find<TabControl>(form, "tabControl1");
                // A box is edited after setup, so the reopen check shows that the saved file
                // carries the page's current text.
                TrainTests.Find<TextBox>(tabs.TabPages[2], "textBoxMate1").Text = "SCM440";
                for (int i = 0; i < 2; i++) outputs[i] = ((ControlInvGP)tabs.TabPages[i + 1].Controls[0]).getOutputText();
                form.saveFile(path);
            }

            // Clearing the static train means every value asserted after openFile must have come
            // from the file.
            GTrain.allClear();
            using (Form1 form = new Form1())
            {
                form.openFile(path);
                Assert.Equal("試験", GTrain.mGTName);
                Assert.Equal("Spur,Helical", string.Join(",", GTrain.mGTPs.Select(p => p.Type)));
                Assert.Equal("試験", TrainTests.Find<TextBox>(form, "textBoxGTName").Text);
                DataGridView table = TrainTests.Table(form);
                Assert.Equal("はすば歯車対", table.Rows[1].Cells[0].Value);
                Assert.Equal("45", table.Rows[1].Cells[2].Value);
                // Row mPairMaxCount is the input row, and its cell 1 holds the input speed.
                Assert.Equal("1000", table.Rows[GTrain.mPairMaxCount].Cells[1].Value);

                TabControl tabs = TrainTests.Find<TabControl>(form, "tabControl1");
                // The train page plus one page per stage gives 1 + 2 = 3.
                Assert.Equal(3, tabs.TabPages.Count);
                Assert.Equal("SCM440", TrainTests.Find<TextBox>(tabs.TabPages[2], "textBoxMate1").Text);
                Assert.Equal("15", TrainTests.Find<TextBox>(tabs.TabPages[2], "textBoxBeta").Text);
                Assert.Equal("右", TrainTests.Find<ComboBox>(tabs.TabPages[2], "comboBoxHand1").Text);
                for (int i = 0; i < 2; i++)
                {
                    // Output texts hold line breaks, which the XML file keeps, so they must match
                    // exactly.
                    Assert.Equal(outputs[i], ((ControlInvGP)tabs.TabPages[i + 1].Controls[0]).getOutputText());
                }
            }
        }

        [Fact]
        public void CsvHoldsPairCellsAndTrainWithRemarks()
        {
            string pairPath = Path.Combine(mDir, "pair.csv");
            string trainPath = Path.Combine(mDir, "train.csv");
            using (Form1 form = TwoStageDesign())
            {
                TabControl tabs = TrainTests.Find<TabControl>(form, "tabControl1");
                // The selected tab decides what outputCsvFile writes: index 1 is the stage-1 pair
                // sheet, and index 0, used below, is the train sheet.
                tabs.SelectedIndex = 1;
                form.outputCsvFile(pairPath);
                string[] lines = File.ReadAllLines(pairPath);
                Assert.Equal("試験　1/2段", lines[0]);
                Assert.Contains("モジュール,2,2,ｍｍ", lines);
                // The spur pair has module 2, 20 and 40 teeth and zero shift, so the centre
                // distance is 2·(20+40)/2 = 60 mm.
                Assert.Contains("中心距離,60,,ｍｍ", lines);

                for (int i = 0; i < 2; i++)
                {
                    // TwoStageDesign stops at step 3, so step 4 runs here and each stage is
                    // flagged as calculated before the train values are built.
                    GTrain.mGPs[i].calculate4("1000,10000,0.1,20,S45C,S45C,200,200".Split(','));
                    GTrain.mCalcuFlag[i] = true;
                }
                GTrain.calcuAngularPlay();
                GTrain.itemsShowGTrain();
                TrainTests.Find<TextBox>(form, "textBoxNote").Text = "一行目" + Environment.NewLine + "二行目";
                tabs.SelectedIndex = 0;
                form.outputCsvFile(trainPath);
                lines = File.ReadAllLines(trainPath);
                Assert.Equal("歯車列の名称,試験", lines[0]);
                Assert.Contains("駆動歯車歯数,20,15,―", lines);
                int note = Array.IndexOf(lines, "備　考");
                // Each line of the two-line note becomes its own CSV line after the remarks
                // heading.
                Assert.Equal(new[] { "一行目", "二行目" }, lines.Skip(note + 1).Take(2));
                // Pair sheets follow the remarks in the train CSV, up to the stage-2 sheet.
                Assert.Contains("試験　2/2段", lines.Skip(note));
            }
        }

        [Fact]
        public void DxfOfCalculatedPairDrawsBothGears()
        {
            string path = Path.Combine(mDir, "pair.dxf");
            using (Form1 form = TwoStageDesign())
            {
                TabControl tabs = TrainTests.Find<TabControl>(form, "tabControl1");
                tabs.SelectedIndex = 1;
                Assert.Equal(1, form.getPairNotCalculated3());

                DxfFile dxf = new DxfFile(path, 1, false);
                dxf.makeFile();
                dxf.outputFile();
            }
            string[] lines = File.ReadAllLines(path, System.Text.Encoding.GetEncoding("shift_jis"));
            // A section name is the line after "  2", which itself follows "SECTION".
            string[] sections = lines.Where((l, i) => i > 0 && lines[i - 1] == "  2" && lines[i - 2] == "SECTION").ToArray();
            Assert.Equal(new[] { "HEADER", "TABLES", "BLOCKS", "ENTITIES" }, sections);
            // One INSERT per gear places each gear's block in the entities section.
            Assert.Equal(2, lines.Count(l => l == "INSERT"));
            Assert.Contains("平歯車", lines);
            Assert.Contains("m=2", lines);
            Assert.Contains("z=20", lines);
            Assert.Contains("z=40", lines);
            Assert.Equal("EOF", lines.Last());
        }

        [Fact]
        public void NewClearsTheTrain()
        {
            using (Form1 form = TwoStageDesign())
            {
                TrainTests.Find<TextBox>(form, "textBoxNote").Text = "備考";
                form.clearGTrain();
                Assert.Equal(0, GTrain.mGTLength);
                // After clearing, the pair list is null rather than empty.
                Assert.Null(GTrain.mGPs);
                Assert.Single(TrainTests.Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                Assert.Equal("", TrainTests.Find<TextBox>(form, "textBoxGTName").Text);
                Assert.Equal("", TrainTests.Find<TextBox>(form, "textBoxNote").Text);
                // Cell 1 of stage row 0 holds Z1, which Fill had set to "20".
                Assert.Null(TrainTests.Table(form).Rows[0].Cells[1].Value);
            }
        }
    }
}
