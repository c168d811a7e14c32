using System;
using System.Collections.Generic;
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

        public Form1()
        {
            InitializeComponent();

            ColumnType.Items.AddRange(GTrain.mGPTypeNames);
            numericUpDownGTLength.Maximum = GTrain.mPairMaxCount;
            // 各段の行、入力の行、出力の行
            dataGridViewGTrain.Rows.Add(GTrain.mPairMaxCount + 2);
            for (int i = 0; i < GTrain.mPairMaxCount; i++)
            {
                dataGridViewGTrain.Rows[i].HeaderCell.Value = GTrain.mColumnNames[i];
            }
            dataGridViewGTrain.Rows[GTrain.mPairMaxCount].HeaderCell.Value = "入力";
            dataGridViewGTrain.Rows[GTrain.mPairMaxCount + 1].HeaderCell.Value = "出力";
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
                GTrain.calculatePre(numericUpDownGTLength.Value.ToString(), values, ref strN, ref strT, reverse);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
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
            int count = (int)numericUpDownGTLength.Value;
            GTrain.PairType[] types = new GTrain.PairType[count];
            for (int i = 0; i < count; i++)
            {
                types[i] = GTrain.getPairTypeFromTypeName(getCell(i, colType));
            }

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
                for (int i = 0; i < count && i < mPages.Count; i++)
                {
                    if (GTrain.mGTPs[i].Type != types[i]) changeIndex[i] = 1;
                }
                GTrain.changeGPTypeAndArray(changeIndex, types);
                for (int i = 0; i < count && i < mPages.Count; i++)
                {
                    if (changeIndex[i] == 1)
                    {
                        mPages[i].setControlPropertyByType(types[i]);
                        mPages[i].mCalcuFlag = 0;
                    }
                }
            }

            setPages(types);
        }

        /// <summary>
        /// 歯車対ページの数を段数に合わせ、歯数と入力値を渡す
        /// </summary>
        private void setPages(GTrain.PairType[] types)
        {
            int count = types.Length;
            string inN = getCell(GTrain.mPairMaxCount, colZ1);
            string inT = getCell(GTrain.mPairMaxCount, colZ2);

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

            for (int i = 0; i < count; i++)
            {
                mPages[i].changeZ(getCell(i, colZ1), getCell(i, colZ2));
                mPages[i].changeIn(inN, inT);
            }
        }

        private string getCell(int row, int column)
        {
            object value = dataGridViewGTrain.Rows[row].Cells[column].Value;
            return value == null ? "" : value.ToString();
        }
        // 歯車列
        //=====================================================================
    }
}
