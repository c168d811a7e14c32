/*
 * Drives the train tab of Form1. The tests fill its name, stage count and table, build the stage
 * pages with setGTrain, and pre-calculate speed and torque forward and backward. They also combine
 * each pair's backlash into train values. The helpers Table, Find and Fill are shared with
 * MenuTests. Later setGTrain calls keep a stage's pair object and page text when that stage's type
 * is unchanged, and rebuild or drop the other stages.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GearsTrain.Tests
{
    public class TrainTests
    {
        internal static DataGridView Table(Form1 form)
        {
            // Searches all nested controls. Index 0 throws IndexOutOfRangeException when no
            // control has that name.
            return (DataGridView)form.Controls.Find("dataGridViewGTrain", true)[0];
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // A control found with the wrong type throws InvalidCastException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Name, count and rows (type name, Z1, Z2, efficiency); the last row is the input.
        internal static void Fill(Form1 form, string name, int count, params string[][] rows)
        {
            Find<TextBox>(form, "textBoxGTName").Text = name;
            Find<NumericUpDown>(form, "numericUpDownGTLength").Value = count;
            DataGridView table = Table(form);
            // Every row but the last fills a stage row in order, with cells 0-3 holding type name,
            // Z1, Z2 and efficiency.
            for (int i = 0; i < rows.Length - 1; i++)
            {
                for (int j = 0; j < 4; j++) table.Rows[i].Cells[j].Value = rows[i][j];
            }
            // The last row goes to the input row mPairMaxCount: speed in cell 1, torque in cell 2.
            table.Rows[GTrain.mPairMaxCount].Cells[1].Value = rows[rows.Length - 1][0];
            table.Rows[GTrain.mPairMaxCount].Cells[2].Value = rows[rows.Length - 1][1];
        }

        [Fact]
        public void SetUpBuildsPagesAndFollowsCountAndTypeChanges()
        {
            using (Form1 form = new Form1())
            {
                Fill(form, "試験", 2,
                     new[] { "平歯車対", "20", "40", "0.98" }, new[] { "はすば歯車対", "15", "45", "0.98" },
                     new[] { "1000", "10000" });
                form.setGTrain();
                TabControl tabs = Find<TabControl>(form, "tabControl1");
                Assert.Equal(3, tabs.TabPages.Count);
                Assert.Equal("２段", tabs.TabPages[2].Text);
                Assert.IsType<GPHelical>(GTrain.mGPs[1]);
                Assert.Equal("15", Find<TextBox>(tabs.TabPages[2], "textBoxZ1").Text);
                Assert.Equal("1000", Find<TextBox>(tabs.TabPages[1], "textBoxNin").Text);
                // Only stage 1 receives the input speed. Later stages stay empty until earlier
                // stages are calculated.
                Assert.Equal("", Find<TextBox>(tabs.TabPages[2], "textBoxNin").Text);

                // This reference checks that stage 1's pair object survives a rebuild with more
                // stages.
                GPair first = GTrain.mGPs[0];
                // An edited box on stage 1 must keep its text through the rebuild.
                Find<TextBox>(tabs.TabPages[1], "textBoxMn").Text = "2.5";
                Fill(form, "試験", 3,
                     new[] { "平歯車対", "20", "40", "0.98" }, new[] { "内歯車対", "16", "24", "0.98" },
                     new[] { "標準すぐばかさ歯車対", "20", "40", "0.98" }, new[] { "1000", "10000" });
                form.setGTrain();
                Assert.Equal(4, tabs.TabPages.Count);
                // Stage 1 keeps its type and object, while stages 2 and 3 get objects of their new
                // types.
                Assert.Same(first, GTrain.mGPs[0]);
                Assert.IsType<GPInternal>(GTrain.mGPs[1]);
                Assert.IsType<GPBevel>(GTrain.mGPs[2]);
                Assert.Equal("2.5", Find<TextBox>(tabs.TabPages[1], "textBoxMn").Text);
                Assert.Equal("内歯車対", Find<Label>(tabs.TabPages[2], "labelType").Text);
                Assert.Equal("24", Find<TextBox>(tabs.TabPages[2], "textBoxZ2").Text);

                // Shrinking to one stage leaves the train page and one pair page, so 2 pages in
                // all.
                Find<NumericUpDown>(form, "numericUpDownGTLength").Value = 1;
                form.setGTrain();
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Single(GTrain.mGPs);
            }
        }

        [Fact]
        public void PageRowsDoNotOverlap()
        {
            using (ControlInvGP page = new ControlInvGP(1, GTrain.PairType.Helical, new[] { "", "", "", "" }))
            {
                Assert.False(Find<TextBox>(page, "textBoxZ1").Bounds.IntersectsWith(Find<TextBox>(page, "textBoxXn1").Bounds));
                Assert.False(Find<TextBox>(page, "textBoxBeta").Bounds.IntersectsWith(Find<TextBox>(page, "textBoxRfc").Bounds));
            }
        }

        [Fact]
        public void PreCalculationRunsForwardAndReverse()
        {
            using (Form1 form = new Form1())
            {
                Fill(form, "", 2,
                     new[] { "平歯車対", "20", "40", "0.98" }, new[] { "はすば歯車対", "15", "45", "0.98" },
                     new[] { "1000", "10000" });
                DataGridView table = Table(form);
                form.preCalculate(false);
                // Output row: 1000·(20/40)·(15/45) = 166.6667, and 10000·(40/20)·(45/15)·0.98·0.98
                // = 57624.
                Assert.Equal("166.6667", table.Rows[GTrain.mPairMaxCount + 1].Cells[1].Value);
                Assert.Equal("57624", table.Rows[GTrain.mPairMaxCount + 1].Cells[2].Value);

                table.Rows[GTrain.mPairMaxCount].Cells[1].Value = null;
                table.Rows[GTrain.mPairMaxCount].Cells[2].Value = null;
                // With the input row cleared, the reverse run starts from the output row and
                // recovers 1000 and 10000.
                form.preCalculate(true);
                Assert.Equal("1000", table.Rows[GTrain.mPairMaxCount].Cells[1].Value);
                Assert.Equal("10000", table.Rows[GTrain.mPairMaxCount].Cells[2].Value);
            }

            // Row 0 carries only Z1 and Z2 and leaves its third column null. With a stage count of
            // "1", calculatePre throws a plain Exception with that message.
            string[,] values = new string[GTrain.mPairMaxCount + 2, 3];
            values[0, 0] = "20";
            values[0, 1] = "40";
            values[GTrain.mPairMaxCount, 0] = "1000";
            values[GTrain.mPairMaxCount, 1] = "10000";
            string n = "", t = "";
            Exception ex = Assert.Throws<Exception>(() => GTrain.calculatePre("1", values, ref n, ref t, false));
            Assert.Equal("不適切な入力があります。", ex.Message);
        }

        [Fact]
        public void TrainResultAccumulatesAngularBacklash()
        {
            GTrain.setGTrain("試験", "2", new[] { GTrain.PairType.Spur, GTrain.PairType.Helical });
            string[][] basics = {
                "2,20,1,1.25,0.38,0,,,いいえ,20,40,0,0,20,20".Split(','),
                "2,20,1,1.25,0.38,15,右,左,いいえ,15,45,0,0,20,20".Split(',') };
            string[][] thicks = { "3,5,3.5,3.5".Split(','), "3,6,3.5,3.5".Split(',') };
            for (int i = 0; i < 2; i++)
            {
                GPair gp = GTrain.mGPs[i];
                gp.calculate1(basics[i]);
                gp.calculate2(thicks[i]);
                gp.calculate3("-0.05,-0.05,0.1,0".Split(','));
                // Stage 2 takes stage 1's output speed and torque as its input, chaining the
                // stages.
                string[] nt = i == 0 ? new[] { "1000", "10000" } : GTrain.mGPs[0].mNTValue;
                gp.calculate4((nt[0] + "," + nt[1] + ",0.1,20,S45C,S45C,200,200").Split(','));
                GTrain.mCalcuFlag[i] = true;
            }
            double out0 = GTrain.mGPs[0].mValueForGT.JfixOut;
            double out1 = GTrain.mGPs[1].mValueForGT.JfixOut;
            double in0 = GTrain.mGPs[0].mValueForGT.JfixIn;
            double in1 = GTrain.mGPs[1].mValueForGT.JfixIn;
            Assert.True(out0 > 0 && out1 > 0);

            Assert.True(GTrain.calcuAngularPlay());
            // Stage 2's output backlash is carried to the train output through stage 1's ratio
            // 40/20 = 2. Stage 1's input backlash is carried through stage 2's ratio 15/45.
            Assert.Equal(out0 + out1 * 40 / 20, GTrain.mGTPs[0].JfixOut, 10);
            Assert.Equal(in1 + in0 * 15 / 45, GTrain.mGTPs[1].JfixIn, 10);

            string text = GTrain.itemsShowGTrain();
            Assert.StartsWith("歯車列の名称", text);
            // The train text shows the backlash with seven significant digits, and the output
            // speed as 166.6667.
            Assert.Contains((out0 + out1 * 2).ToString("G7"), text);
            Assert.Contains("166.6667", text);
        }
    }
}
