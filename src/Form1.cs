/*
 * Main window of a gear-train calculator. A grid holds one row per stage (pair type, driver and
 * driven tooth counts, efficiency) plus an input row and an output row, where the tooth-count
 * columns hold speed and torque instead. Handlers read the grid as strings through getCell and
 * pass them to the static GTrain model, which keeps the train's name, length, pair types and
 * results for every handler to share. After the fixed gear-train tab, setPages keeps one
 * ControlInvGP tab per stage, with mPages[i] shown on tab i + 1. setGTrain has to run before any
 * stage tab exists, and file menu actions go through runWithFile, which shows any exception in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GearsTrain
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 段ごとの歯車対ページ（タブの順）
        /// </summary>
        private List<ControlInvGP> mPages = new List<ControlInvGP>();

        // 歯車列表の列
        private const int colType = 0;
        private const int colZ1 = 1;      // 入力・出力の行では回転数
        private const int colZ2 = 2;      // 入力・出力の行ではトルク
        private const int colEffi = 3;

        /// <summary>
        /// Builds mPairMaxCount stage rows and then the input and output rows. If mPairMaxCount is
        /// 7, rows 0–6 are stages, row 7 is input and row 8 is output.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            ColumnType.Items.AddRange(GTrain.mGPTypeNames);
            // Replaces the designer's maximum so the spinner cannot ask for more stages than the
            // grid has rows.
            numericUpDownGTLength.Maximum = GTrain.mPairMaxCount;
            // 各段の行、入力の行、出力の行
            dataGridViewGTrain.Rows.Add(GTrain.mPairMaxCount + 2);
            for (int i = 0; i < GTrain.mPairMaxCount; i++)
            {
                dataGridViewGTrain.Rows[i].HeaderCell.Value = GTrain.mColumnNames[i];
            }
            dataGridViewGTrain.Rows[GTrain.mPairMaxCount].HeaderCell.Value = "入力";
            dataGridViewGTrain.Rows[GTrain.mPairMaxCount + 1].HeaderCell.Value = "出力";
            // Type and efficiency mean nothing on the input and output rows, so those cells are
            // locked and only speed and torque can be typed there.
            for (int i = GTrain.mPairMaxCount; i < GTrain.mPairMaxCount + 2; i++)
            {
                dataGridViewGTrain.Rows[i].Cells[colType].ReadOnly = true;
                dataGridViewGTrain.Rows[i].Cells[colEffi].ReadOnly = true;
            }
            textBoxGTOutput.Font = Properties.Settings.Default.prOutputFont;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // 起動のたびにパスワード画面を表示する。「試用する」(Yes)のみ本体に進む
            DialogResult result;
            using (FormPassword formPassword = new FormPassword())
            {
                result = formPassword.ShowDialog(this);
            }
            // The settings are saved before the result is checked, so they are written even when
            // the form then closes.
            Properties.Settings.Default.Save();
            if (result != DialogResult.Yes)
            {
                Close();
            }
        }

        //=====================================================================
        // 歯車列

        private void buttonPreCalcu_Click(object sender, EventArgs e)
        {
            preCalculate(false);
        }

        private void buttonPreCalcuReverse_Click(object sender, EventArgs e)
        {
            preCalculate(true);
        }

        private void buttonSetGTrain_Click(object sender, EventArgs e)
        {
            try
            {
                setGTrain();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCalcuGTrain_Click(object sender, EventArgs e)
        {
            try
            {
                // The output box is replaced only when calcuAngularPlay returns true; otherwise
                // the previous text stays.
                if (GTrain.calcuAngularPlay())
                {
                    textBoxGTOutput.Text = GTrain.itemsShowGTrain();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 予備計算：順方向は入力から出力の行へ、逆方向は出力から入力の行へ
        /// </summary>
        internal void preCalculate(bool reverse)
        {
            // The type column is not passed, only the tooth counts or speed/torque and the
            // efficiency of each row. The stage count is passed as text, and empty cells arrive as
            // "".
            string[,] values = new string[GTrain.mPairMaxCount + 2, 3];
            for (int i = 0; i < GTrain.mPairMaxCount + 2; i++)
            {
                values[i, 0] = getCell(i, colZ1);
                values[i, 1] = getCell(i, colZ2);
                values[i, 2] = getCell(i, colEffi);
            }
            string strN = "";
            string strT = "";
            try
            {
                // calculatePre returns its results through strN and strT. On an exception the
                // method returns before writing, so the grid keeps its old values.
                GTrain.calculatePre(numericUpDownGTLength.Value.ToString(), values, ref strN, ref strT, reverse);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Forward writes to the output row and reverse to the input row. With 7 stage rows,
            // reverse writes row 7 and forward writes row 8.
            int row = reverse ? GTrain.mPairMaxCount : GTrain.mPairMaxCount + 1;
            dataGridViewGTrain.Rows[row].Cells[colZ1].Value = strN;
            dataGridViewGTrain.Rows[row].Cells[colZ2].Value = strT;
        }

        /// <summary>
        /// 歯車列を設定し、段ごとの歯車対ページを表に合わせる
        /// </summary>
        internal void setGTrain()
        {
            string name = textBoxGTName.Text;
            string length = numericUpDownGTLength.Value.ToString();
            // Only the first count rows are read for a type; rows below the chosen stage count are
            // ignored.
            int count = (int)numericUpDownGTLength.Value;
            GTrain.PairType[] types = new GTrain.PairType[count];
            for (int i = 0; i < count; i++)
            {
                types[i] = GTrain.getPairTypeFromTypeName(getCell(i, colType));
            }

            // With no pages yet, the model is built whole. Otherwise it is patched in place, so
            // existing pages keep what was entered on them.
            if (mPages.Count == 0)
            {
                GTrain.setGTrain(name, length, types);
            }
            else
            {
                if (name != GTrain.mGTName) GTrain.changeGTNameAndArray(name);
                if (count != GTrain.mGTLength) GTrain.changeGTLengthAndArray(length, types);

                // 種類の変わった段だけ作り直す
                int[] changeIndex = new int[count];
                // Marks with 1 each stage that already has a page and whose stored type differs.
                // New stages stay 0 because setPages creates them with the right type. Example:
                // pages for stages 1–2, count 3, stage 2's type changed → {0,1,0}.
                for (int i = 0; i < count && i < mPages.Count; i++)
                {
                    if (GTrain.mGTPs[i].Type != types[i]) changeIndex[i] = 1;
                }
                // Called even when every entry is 0.
                GTrain.changeGPTypeAndArray(changeIndex, types);
                for (int i = 0; i < count && i < mPages.Count; i++)
                {
                    if (changeIndex[i] == 1)
                    {
                        mPages[i].setControlPropertyByType(types[i]);
                        // Resetting the flag makes the rebuilt stage count as uncalculated, so DXF
                        // output is refused until it reaches 3 again.
                        mPages[i].mCalcuFlag = 0;
                    }
                }
            }

            // Runs in both branches to add or remove tabs and to push the current tooth counts and
            // input values.
            setPages(types);
        }

        /// <summary>
        /// 歯車対ページの数を段数に合わせ、歯数と入力値を渡す
        /// </summary>
        private void setPages(GTrain.PairType[] types)
        {
            int count = types.Length;
            // Read from the input row.
            string inN = getCell(GTrain.mPairMaxCount, colZ1);
            string inT = getCell(GTrain.mPairMaxCount, colZ2);

            // Surplus pages are removed from the end. The tab index is last + 1 because tab 0 is
            // the gear-train tab. Each removed tab is disposed together with its controls.
            while (mPages.Count > count)
            {
                int last = mPages.Count - 1;
                TabPage tab = tabControl1.TabPages[last + 1];
                tabControl1.TabPages.Remove(tab);
                tab.Dispose();
                mPages.RemoveAt(last);
            }
            while (mPages.Count < count)
            {
                int i = mPages.Count;
                // ２段目以降の入力は前段から「取得」する
                string[] gtVal = { getCell(i, colZ1), getCell(i, colZ2), i == 0 ? inN : "", i == 0 ? inT : "" };
                ControlInvGP page = new ControlInvGP(i + 1, types[i], gtVal);
                TabPage tab = new TabPage(GTrain.mColumnNames[i]);
                tab.Controls.Add(page);
                tabControl1.TabPages.Add(tab);
                mPages.Add(page);
            }

            // Every page, new or old, receives its current tooth counts. All of them also receive
            // the input-row speed and torque through changeIn, not only stage 1.
            for (int i = 0; i < count; i++)
            {
                mPages[i].changeZ(getCell(i, colZ1), getCell(i, colZ2));
                mPages[i].changeIn(inN, inT);
            }
        }

        /// <summary>
        /// A null cell becomes "", so callers never handle null.
        /// </summary>
        private string getCell(int row, int column)
        {
            object value = dataGridViewGTrain.Rows[row].Cells[column].Value;
            return value == null ? "" : value.ToString();
        }
        // 歯車列
        //=====================================================================

        //=====================================================================
        // メニュー

        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            clearGTrain();
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            // Each handler creates a fresh dialog because runWithFile disposes the one it is
            // given.
            runWithFile(new OpenFileDialog(), "XMLファイル (*.xml)|*.xml", openFile);
        }

        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            runWithFile(new SaveFileDialog(), "XMLファイル (*.xml)|*.xml", saveFile);
        }

        private void toolStripMenuItemCsv_Click(object sender, EventArgs e)
        {
            runWithFile(new SaveFileDialog(), "CSVファイル (*.csv)|*.csv", outputCsvFile);
        }

        private void toolStripMenuItemDxf_Click(object sender, EventArgs e)
        {
            // 作図する歯車対はすべて計算３まで済んでいること（DXFの値は計算３で決まる）
            int pair = getPairNotCalculated3();
            if (pair != 0)
            {
                MessageBox.Show(pair.ToString() + " 段の計算３が実行されていません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            runWithFile(new SaveFileDialog(), "DXFファイル (*.dxf)|*.dxf", outputDxfFile);
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripMenuItemFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = Properties.Settings.Default.prOutputFont;
                // Cancelling leaves both the font and the stored settings unchanged.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                Properties.Settings.Default.prOutputFont = dialog.Font;
                Properties.Settings.Default.Save();
                setOutputFont(dialog.Font);
            }
        }

        /// <summary>
        /// ファイルを選ばせて処理する（エラーはメッセージで示す）
        /// </summary>
        private void runWithFile(FileDialog dialog, string filter, Action<string> action)
        {
            // Disposes the passed dialog when done. Cancel returns without running the action, and
            // an exception from the action is shown rather than rethrown.
            using (dialog)
            {
                dialog.Filter = filter;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    action(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 新規：歯車列、歯車対ページ、表、出力、備考を空にする
        /// </summary>
        internal void clearGTrain()
        {
            // Clearing with an empty type array makes setPages remove every stage tab, leaving
            // only the gear-train tab.
            GTrain.allClear();
            GTrain.mOutputText = "";
            setPages(new GTrain.PairType[0]);
            textBoxGTName.Text = "";
            // 1 is the spinner's minimum.
            numericUpDownGTLength.Value = 1;
            foreach (DataGridViewRow row in dataGridViewGTrain.Rows)
            {
                // Covers the input and output rows too.
                foreach (DataGridViewCell cell in row.Cells) cell.Value = null;
            }
            textBoxGTOutput.Text = "";
            textBoxNote.Text = "";
        }

        /// <summary>
        /// 設計ファイルを開き、歯車列と歯車対ページを作り直す
        /// </summary>
        internal void openFile(string fileName)
        {
            XmlFile xml = new XmlFile();
            xml.readXmlFile(fileName);
            // gt[0] is the name, gt[1] the stage count as text, and gt[2] the comma-joined type
            // names.
            string[] gt = xml.getValueDataTableGTClas();
            List<string[]> rows = xml.getValueDataTableGPPageHeli();

            // 種類は「Spur,Helical,」の形（最後の空の項目は使わない）
            string[] typeNames = gt[2].Split(',');
            // A non-numeric count throws here, and runWithFile reports it. Example:
            // "Spur,Helical," with count 2 splits into three items and reads only the first two.
            GTrain.PairType[] types = new GTrain.PairType[int.Parse(gt[1])];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = GTrain.getPairType(typeNames[i]);
            }

            // Clearing must come before setGTrain, because allClear would otherwise wipe the model
            // just loaded. It also empties mPages, so setPages below builds every page fresh.
            clearGTrain();
            GTrain.setGTrain(gt[0], gt[1], types);

            // 表：種類、各段の歯数、１段の入力回転数とトルク（行の値は段、種類の後に続く）
            textBoxGTName.Text = gt[0];
            numericUpDownGTLength.Value = types.Length;
            foreach (string[] row in rows)
            {
                // row[0] is the 1-based stage number. Page values begin at row[2], so row[2 + 9]
                // is page value 9, the same offset that values uses below.
                int i = int.Parse(row[0]) - 1;
                dataGridViewGTrain.Rows[i].Cells[colType].Value = GTrain.getPairTypeName(types[i]);
                dataGridViewGTrain.Rows[i].Cells[colZ1].Value = row[2 + 9];
                dataGridViewGTrain.Rows[i].Cells[colZ2].Value = row[2 + 10];
                // Only stage 1's record carries the train's input speed and torque, at page values
                // 23 and 24.
                if (i == 0)
                {
                    dataGridViewGTrain.Rows[GTrain.mPairMaxCount].Cells[colZ1].Value = row[2 + 23];
                    dataGridViewGTrain.Rows[GTrain.mPairMaxCount].Cells[colZ2].Value = row[2 + 24];
                }
            }

            // Pages are first built from the grid; each page's full stored values then overwrite
            // the defaults.
            setPages(types);
            foreach (string[] row in rows)
            {
                // Drops the stage number and row[1], so values[k] equals row[k + 2].
                string[] values = new string[row.Length - 2];
                Array.Copy(row, 2, values, 0, values.Length);
                mPages[int.Parse(row[0]) - 1].setValueObjectGPPageHeli(values);
            }
        }

        /// <summary>
        /// 歯車列と各歯車対ページの入力値・出力を設計ファイルに保存する
        /// </summary>
        internal void saveFile(string fileName)
        {
            // The train data is written first, then each page in stage order.
            XmlFile xml = new XmlFile();
            GTrain.setValueXmlFileGTClas(ref xml);
            foreach (ControlInvGP page in mPages)
            {
                page.setValueXmlFileGPPageHeli(ref xml);
            }
            xml.writeXmlFile(fileName);
        }

        /// <summary>
        /// CSV出力：歯車列タブでは歯車列と全歯車対、段のタブではその歯車対
        /// </summary>
        internal void outputCsvFile(string fileName)
        {
            // 各歯車対の出力はページに表示されている文章（ファイルから開いた結果を含む）
            for (int i = 0; i < mPages.Count; i++)
            {
                // mGPs is indexed like mPages, so each pair's output text is replaced by what its
                // page currently shows.
                GTrain.mGPs[i].mOutputText = mPages[i].getOutputText();
            }
            CsvFile csv = new CsvFile(fileName, tabControl1.SelectedIndex, textBoxNote.Text);
            csv.makeFile();
            csv.outputFile();
        }

        /// <summary>
        /// DXF出力：歯車列タブでは全歯車対、段のタブではその歯車対
        /// </summary>
        private void outputDxfFile(string fileName)
        {
            DxfFile dxf = new DxfFile(fileName, tabControl1.SelectedIndex, toolStripMenuItemDxfWhite.Checked);
            dxf.makeFile();
            dxf.outputFile();
        }

        /// <summary>
        /// DXF出力の対象で計算３が済んでいない最初の段（すべて済んでいれば0）
        /// </summary>
        internal int getPairNotCalculated3()
        {
            // Tab 0 checks every page; any other tab checks only its own stage. Example: on tab 2
            // only mPages[1] is checked, returning 2 if its flag is below 3.
            int target = tabControl1.SelectedIndex;
            for (int i = 0; i < mPages.Count; i++)
            {
                if ((target == 0 || target == i + 1) && mPages[i].mCalcuFlag < 3) return i + 1;
            }
            return 0;
        }

        /// <summary>
        /// 出力フォントを歯車列の出力と各ページに反映する（入力欄は同じ書体の9.75pt）
        /// </summary>
        internal void setOutputFont(Font font)
        {
            textBoxGTOutput.Font = font;
            Font fontNotSize = new Font(font.FontFamily, 9.75F, font.Style);
            foreach (ControlInvGP page in mPages)
            {
                page.setOutputFont(font, fontNotSize);
            }
        }
        // メニュー
        //=====================================================================
    }
}
