/*
 * A WinForms panel for one gear pair in a gear train. It collects the pair's inputs and hands them
 * in four stages to the pair's calculation object in GTrain.mGPs, then shows the result text that
 * object returns. The pair type set through setControlPropertyByType relabels, moves, enables and
 * hides fields, so the same boxes carry different quantities for spur, helical, internal, worm and
 * bevel pairs. Stages must run in order: mCalcuFlag holds how far this panel has got, and
 * GTrain.mCalcuFlag marks a pair complete so that the next pair can pull values from it. The main
 * table form pushes tooth counts, input values and fonts into the panel, and saves or restores
 * every field through an XmlFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GearsTrain
{
    class ControlInvGP : UserControl
    {
        /// <summary>
        /// 1-based position of this pair in the train; every GTrain array is indexed with
        /// mPairNumber - 1, and mPairNumber - 2 reaches the preceding pair.
        /// </summary>
        private int mPairNumber;
        /// <summary>
        /// Current pair type; it decides the layout, the hand rule and, for internal pairs, which
        /// allowable-stress box stays open.
        /// </summary>
        private GTrain.PairType mPairType;
        /// <summary>
        /// Snapshot of the stage 1 inputs, rebuilt by getBasicValue before each use; the stage 2, 3
        /// and 4 arrays below are filled the same way by their own getters.
        /// </summary>
        private string[] mBasicValues;
        private string[] mThickValues;
        private string[] mDesignValues;
        private string[] mDriveValues;
        /// <summary>
        /// True when both gears must share one helix hand (internal, internal helical and worm
        /// pairs); false when the driven gear takes the opposite hand.
        /// </summary>
        private bool mSameHand;
        /// <summary>
        /// Highest stage finished on this panel, 0 to 4. Stage N refuses to run unless this is at
        /// least N - 1, and rerunning an earlier stage lowers it again.
        /// </summary>
        internal int mCalcuFlag;
        /// <summary>
        /// Fixed list of the 28 input boxes. setOutputFont walks all of it, so a new input box must
        /// be added here and the array size raised.
        /// </summary>
        private TextBox[] mTextBoxInput;

        private IContainer components;
        private Label labelMn;
        private TextBox textBoxMn;
        private Label label5;
        private Label labelAlphan;
        private TextBox textBoxAlphan;
        private Label label7;
        private Label labelType;
        private Label label8;
        private TextBox textBoxHac;
        private Label label9;
        private TextBox textBoxHfc;
        private Label label10;
        private TextBox textBoxRfc;
        private Label labelBeta1;
        private TextBox textBoxBeta;
        private Label labelBeta2;
        private Label labelHand;
        private ComboBox comboBoxHand1;
        private ComboBox comboBoxHand2;
        private Label labelZ;
        private Label label2;
        private Label label3;
        private Label labelXn1;
        private TextBox textBoxXn1;
        private TextBox textBoxXn2;
        private Label labelB1;
        private TextBox textBoxB1;
        private TextBox textBoxB2;
        private Label labelB2;
        private Button buttonCalcu1;
        private Label labelZm;
        private TextBox textBoxZm1;
        private TextBox textBoxZm2;
        private Label labelDp1;
        private TextBox textBoxDp1;
        private TextBox textBoxDp2;
        private Label labelDp2;
        private Button buttonCalcu2;
        private Label labelDeltaS;
        private TextBox textBoxDeltaSt1;
        private TextBox textBoxDeltaSt2;
        private Label label22;
        private Label labelDeltaA1;
        private TextBox textBoxDeltaA1;
        private Label labelDeltaA2;
        private Button buttonCalcu3;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBox textBoxMu;
        private Label label30;
        private TextBox textBoxDshaft;
        private Label label31;
        private Label label32;
        private TextBox textBoxMate1;
        private TextBox textBoxMate2;
        private Label label33;
        private TextBox textBoxSigmafp1;
        private TextBox textBoxSigmafp2;
        private Label label34;
        private Button buttonCalcu4;
        private TextBox textBoxOutput;
        private Button buttonAcquire;
        private TextBox textBoxZ1;
        private TextBox textBoxZ2;
        private TextBox textBoxNin;
        private TextBox textBoxTin;
        private Button buttonCalcuAll;
        private ComboBox comboBoxParaC;
        private Label labelXn2;
        private TextBox textBoxDeltaA2;

        /// <summary>
        /// Backing store for prHelical.
        /// </summary>
        private bool prHelicalValue;
        /// <summary>
        /// Setting this enables or disables the helix angle row and the first hand selector
        /// together. Turning it off also writes 0 into the angle box, so stage 1 receives a zero
        /// angle for spur-type pairs rather than a leftover value.
        /// </summary>
        private bool prHelical
        {
            get { return prHelicalValue; }
            set
            {
                prHelicalValue = value;

                labelBeta1.Enabled = value;
                labelBeta2.Enabled = value;
                textBoxBeta.Enabled = value;
                labelHand.Enabled = value;
                comboBoxHand1.Enabled = value;

                if (value == false)
                {
                    textBoxBeta.Text = "0";
                }
            }
        }





        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ControlInvGP(int pairNum, GTrain.PairType type, string[] gtVal)
        {
            // The controls must exist before anything below touches them, so the designer setup
            // runs first.
            InitializeComponent();

            mTextBoxInput = new TextBox[28];
            mTextBoxInput[0] = textBoxMn;
            mTextBoxInput[1] = textBoxAlphan;
            mTextBoxInput[2] = textBoxHac;
            mTextBoxInput[3] = textBoxHfc;
            mTextBoxInput[4] = textBoxRfc;
            mTextBoxInput[5] = textBoxBeta;
            mTextBoxInput[6] = textBoxZ1;
            mTextBoxInput[7] = textBoxZ2;
            mTextBoxInput[8] = textBoxXn1;
            mTextBoxInput[9] = textBoxXn2;
            mTextBoxInput[10] = textBoxB1;
            mTextBoxInput[11] = textBoxB2;
            mTextBoxInput[12] = textBoxZm1;
            mTextBoxInput[13] = textBoxZm2;
            mTextBoxInput[14] = textBoxDp1;
            mTextBoxInput[15] = textBoxDp2;
            mTextBoxInput[16] = textBoxDeltaSt1;
            mTextBoxInput[17] = textBoxDeltaSt2;
            mTextBoxInput[18] = textBoxDeltaA1;
            mTextBoxInput[19] = textBoxDeltaA2;
            mTextBoxInput[20] = textBoxNin;
            mTextBoxInput[21] = textBoxTin;
            mTextBoxInput[22] = textBoxMu;
            mTextBoxInput[23] = textBoxDshaft;
            mTextBoxInput[24] = textBoxMate1;
            mTextBoxInput[25] = textBoxMate2;
            mTextBoxInput[26] = textBoxSigmafp1;
            mTextBoxInput[27] = textBoxSigmafp2;

            // Yes/no choices for comboBoxParaC, which only bevel pairs show; the default is no.
            string[] strArray = new string[] { "はい", "いいえ" };
            comboBoxParaC.Items.AddRange(strArray);
            comboBoxParaC.Text = "いいえ";

            mPairNumber = pairNum;
            mPairType = type;
            // Type layout runs after mPairType is stored; it also fills the hand selectors, whose
            // item list depends on the type.
            setControlPropertyByType(mPairType);

            // The first pair has no preceding pair to acquire speed and torque from; its values
            // come from changeIn instead.
            if (mPairNumber == 1) buttonAcquire.Enabled = false;

            textBoxOutput.Font = Properties.Settings.Default.prOutputFont;

            // gtVal must hold at least four entries: the two tooth counts, then the input speed
            // and the input torque.
            textBoxZ1.Text = gtVal[0];
            textBoxZ2.Text = gtVal[1];
            textBoxNin.Text = gtVal[2];
            textBoxTin.Text = gtVal[3];
        }





        /// <summary>
        /// Keeps the driven gear's hand in step with the driving gear's hand. With mSameHand false,
        /// picking 右 puts 左 in comboBoxHand2; with it true, both read 右. Any other text, such as
        /// the single blank item that spur types use, blanks comboBoxHand2. That box is disabled,
        /// so this handler and setControlPropertyByType_ComboBoxHand are the only places in this
        /// class that write it.
        /// </summary>
        private void comboBoxHand1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxHand1.Text == "右")
            {
                if (mSameHand) comboBoxHand2.Text = "右";
                else comboBoxHand2.Text = "左";
            }
            else if (comboBoxHand1.Text == "左")
            {
                if (mSameHand) comboBoxHand2.Text = "左";
                else comboBoxHand2.Text = "右";
            }
            else comboBoxHand2.Text = "";
        }





        //=====================================================================
        // 計算部

        /// <summary>
        /// 「計算１」ボタンが押された時の処理
        /// </summary>
        private void buttonCalcu1_Click(object sender, EventArgs e)
        {
            // Inputs are read from the boxes on every click, so edits made since the last run are
            // used.
            getBasicValue();            // 各値を取得

            try
            {
                // calculate1 returns an empty string when it has nothing to report; any other text
                // is shown as an information dialog. A thrown exception is shown as an error and
                // leaves both progress flags unchanged.
                string s = GTrain.mGPs[mPairNumber - 1].calculate1(mBasicValues);       // 計算１
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow1();         // 計算結果を表示
                if (s != "") MessageBox.Show(s, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For internal pairs only the gear with fewer teeth keeps an allowable-stress box.
            // With Z1 = 20 and Z2 = 60, the first box stays open and the second is disabled and
            // cleared. Equal counts fall to the else branch and open the second box.
            if (mPairType == GTrain.PairType.Internal || mPairType == GTrain.PairType.InternalHelical)
            {
                if (int.Parse(textBoxZ1.Text) < int.Parse(textBoxZ2.Text))
                {
                    textBoxSigmafp1.Enabled = true;
                    textBoxSigmafp2.Enabled = false;
                    textBoxSigmafp2.Text = "";
                }
                else
                {
                    textBoxSigmafp1.Enabled = false;
                    textBoxSigmafp1.Text = "";
                    textBoxSigmafp2.Enabled = true;
                }
            }
            // A fresh stage 1 makes the later results stale. The level drops to 1 even after a
            // full run, and the pair is marked incomplete for the next pair's buttonAcquire_Click.
            mCalcuFlag = 1;
            GTrain.mCalcuFlag[mPairNumber - 1] = false;
        }


        /// <summary>
        /// 「計算２」ボタンが押された時の処理
        /// </summary>
        private void buttonCalcu2_Click(object sender, EventArgs e)
        {
            // Stage 2 builds on stage 1 results held by the calculation object, so it is refused
            // until mCalcuFlag reaches 1.
            if (mCalcuFlag < 1)
            {
                MessageBox.Show("計算１が実行されていません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the stage 2 group is re-read here. Stage 1 inputs edited since stage 1 ran are
            // not picked up until stage 1 runs again.
            getThickValue();            // 各値を取得

            try
            {
                string s = GTrain.mGPs[mPairNumber - 1].calculate2(mThickValues);       // 計算２
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow1();         // 計算結果を表示
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow2();
                if (s != "") MessageBox.Show(s, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Rerunning stage 2 after stage 4 lowers the level to 2, so stages 3 and 4 must be
            // repeated before the pair counts as complete again.
            mCalcuFlag = 2;
            GTrain.mCalcuFlag[mPairNumber - 1] = false;
        }


        /// <summary>
        /// 「計算３」ボタンが押された時の処理
        /// </summary>
        private void buttonCalcu3_Click(object sender, EventArgs e)
        {
            // Stage 3 needs stage 2. The check compares levels, so stage 3 may also be run again
            // after stage 4.
            if (mCalcuFlag < 2)
            {
                MessageBox.Show("計算２が実行されていません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the design group is re-read; earlier groups keep the values sent when their own
            // stage last ran.
            getDesignValue();           // 各値を取得

            try
            {
                string s = GTrain.mGPs[mPairNumber - 1].calculate3(mDesignValues);     // 計算３
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow1();        // 計算結果を表示
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow2();
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow3();
                if (s != "") MessageBox.Show(s, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mCalcuFlag = 3;
            GTrain.mCalcuFlag[mPairNumber - 1] = false;
        }


        /// <summary>
        /// 「計算４」ボタンが押された時の処理
        /// </summary>
        private void buttonCalcu4_Click(object sender, EventArgs e)
        {
            // Stage 4 needs stage 3. Its drive inputs include speed and torque that may have come
            // from the preceding pair.
            if (mCalcuFlag < 3)
            {
                MessageBox.Show("計算３が実行されていません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the drive group is re-read, so speed or torque just acquired from the previous
            // pair take effect here.
            getDriveValue();            // 各値を取得

            try
            {
                string s = GTrain.mGPs[mPairNumber - 1].calculate4(mDriveValues);       // 計算４
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow1();         // 計算結果を表示
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow2();
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow3();
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow4();
                if (s != "") MessageBox.Show(s, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mCalcuFlag = 4;
            // Only a successful stage 4 marks the pair complete in GTrain.mCalcuFlag, and that
            // flag is what lets the next pair's acquire button read this pair's mNTValue.
            GTrain.mCalcuFlag[mPairNumber - 1] = true;
        }


        /// <summary>
        /// 「計算１〜４」ボタンが押された時の処理（再計算）
        /// </summary>
        private void buttonCalcuAll_Click(object sender, EventArgs e)
        {
            // All four input groups are read up front, so the whole rerun uses one consistent set
            // of field values.
            getBasicValue();                    // 各値を取得
            getThickValue();
            getDesignValue();
            getDriveValue();

            try
            {
                string str = GTrain.mGPs[mPairNumber - 1].calculate1(mBasicValues);     // 計算１
                // New basics void the later stages, as with the stage 1 button.
                mCalcuFlag = 1;
                GTrain.mCalcuFlag[mPairNumber - 1] = false;
                // Same allowable-stress box choice as the stage 1 button, made as soon as stage 1
                // succeeds.
                if (mPairType == GTrain.PairType.Internal || mPairType == GTrain.PairType.InternalHelical)
                {
                    if (int.Parse(textBoxZ1.Text) < int.Parse(textBoxZ2.Text))
                    {
                        textBoxSigmafp1.Enabled = true;
                        textBoxSigmafp2.Enabled = false;
                    }
                    else
                    {
                        textBoxSigmafp1.Enabled = false;
                        textBoxSigmafp2.Enabled = true;
                    }
                }

                // Information messages from all four stages are joined into one dialog. An
                // exception in any stage stops the run with the level of the last stage done.
                str += GTrain.mGPs[mPairNumber - 1].calculate2(mThickValues);           // 計算２
                mCalcuFlag = 2;
                str += GTrain.mGPs[mPairNumber - 1].calculate3(mDesignValues);          // 計算３
                mCalcuFlag = 3;
                str += GTrain.mGPs[mPairNumber - 1].calculate4(mDriveValues);           // 計算４

                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow1();         // 計算結果を表示
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow2();
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow3();
                textBoxOutput.Text = GTrain.mGPs[mPairNumber - 1].itemsShow4();
                // The dialog appears once, after all four stages, and only when at least one stage
                // returned text.
                if (str != "") MessageBox.Show(str, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when all four stages succeeded; the pair is then complete for the next
            // pair's acquire button.
            mCalcuFlag = 4;
            GTrain.mCalcuFlag[mPairNumber - 1] = true;
        }


        /// <summary>
        /// 計算４で使う取得ボタン
        /// </summary>
        private void buttonAcquire_Click(object sender, EventArgs e)
        {
            // The first pair has no predecessor; this guards the mPairNumber - 2 index even though
            // the constructor disables the button for that pair.
            if (mPairNumber - 2 < 0) return;

            // The preceding pair must have finished stage 4 since it last ran stage 1, 2 or 3;
            // otherwise it is refused.
            if (!GTrain.mCalcuFlag[mPairNumber - 2])
            {
                MessageBox.Show("前段の計算が未完のため、値を取得できません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Entry 0 goes to the input speed box and entry 1 to the input torque box. Stage 4
            // must still be run here for them to be used.
            string[] str = GTrain.mGPs[mPairNumber - 2].mNTValue;
            textBoxNin.Text = str[0];
            textBoxTin.Text = str[1];
        }
        // 計算１〜４
        //=====================================================================





        /// <summary>
        /// GPタイプに応じて入力可能コントロールや計算部をセットアップする
        /// </summary>
        /// <param name="type">setupしたい歯車対のタイプ</param>
        internal void setControlPropertyByType(GTrain.PairType type)
        {
            // The type is stored first because setControlPropertyByType_sub and the hand setup
            // both branch on mPairType.
            mPairType = type;

            // The four spur and helical variants share setControlPropertyByType_sub, which
            // restores the default positions, labels and enables. The worm and bevel branches set
            // their controls themselves, so every branch must set each control that another branch
            // moves, hides or disables.
            if (mPairType == GTrain.PairType.Spur)          // 平歯車対
            {
                prHelical = false;
                labelType.Text = "平歯車対";
                mSameHand = false;
                setControlPropertyByType_sub();
            }
            else if (mPairType == GTrain.PairType.Helical)     // はすば歯車対
            {
                prHelical = true;
                labelType.Text = "歯直角方式はすば歯車対";
                mSameHand = false;
                setControlPropertyByType_sub();
            }
            else if (mPairType == GTrain.PairType.Internal)          // 内歯車対
            {
                prHelical = false;
                labelType.Text = "内歯車対";
                mSameHand = true;
                setControlPropertyByType_sub();
            }
            else if (mPairType == GTrain.PairType.InternalHelical)          // 内はすば歯車対
            {
                prHelical = true;
                labelType.Text = "歯直角方式内はすば歯車対";
                mSameHand = true;
                setControlPropertyByType_sub();
            }
            else if (mPairType == GTrain.PairType.WormAndHelical)          // ウォーム・はすば歯車対
            {
                // The helix angle slot is reused for the worm reference diameter and shifted left.
                // The worm side's shift coefficient and span tooth count are disabled and cleared.
                // Both allowable-stress boxes are opened.
                prHelical = true;
                labelType.Text = "歯直角方式ウォーム・はすば歯車対";
                labelMn.Text = "歯直角モジュール";
                labelAlphan.Text = "歯直角圧力角";
                mSameHand = true;
                labelBeta1.Text = "ウォーム基準円直径";
                textBoxBeta.Location = new Point(110, 148);    // デフォ x=148
                labelBeta2.Text = "ｍｍ";
                labelBeta2.Location = new Point(185, 153);    // デフォ x=223
                labelHand.Text = "ねじれ方向";
                comboBoxHand1.Visible = true;
                comboBoxHand2.Visible = true;
                comboBoxParaC.Visible = false;
                labelZ.Text = "条数／歯数";
                labelXn1.Text = "歯直角転位係数";
                textBoxXn1.Enabled = false;
                textBoxXn1.Text = "";
                labelXn1.Location = new Point(5, 222);
                textBoxXn1.Location = new Point(110, 217);
                textBoxXn2.Location = new Point(185, 217);
                labelXn2.Location = new Point(260, 222);
                labelXn2.Visible = false;
                labelB1.Location = new Point(5, 245);
                textBoxB1.Location = new Point(110, 240);
                textBoxB2.Location = new Point(185, 240);
                labelB2.Location = new Point(260, 245);
                labelZm.Enabled = true;
                textBoxZm1.Enabled = false;
                textBoxZm1.Text = "";
                textBoxZm2.Enabled = true;
                labelDp1.Enabled = true;                                // デフォ Text="オーバ玉直径"
                labelDp1.Text = "三針／オーバ玉直径";
                textBoxDp1.Enabled = true;
                textBoxDp2.Enabled = true;
                labelDp2.Enabled = true;
                labelDeltaS.Text = "軸方向／" + Environment.NewLine + "正面歯厚増減量";
                labelDeltaS.Location = new Point(5, 372);
                labelDeltaA1.Text = "中心距離増減量";
                textBoxDeltaA1.Location = new Point(148, 398);
                textBoxDeltaA2.Visible = false;
                labelDeltaA2.Location = new Point(223, 403);
                textBoxSigmafp1.Enabled = true;
                textBoxSigmafp2.Enabled = true;
            }
            else if (mPairType == GTrain.PairType.Bevel)     // 標準すぐばかさ歯車対
            {
                // prHelical is set to true here only to enable the reused angle row, which now
                // takes the shaft angle, and the label of the comboBoxParaC row; the hand
                // selectors are hidden. The span and ball fields are disabled and cleared. The
                // shift coefficient row takes the assembly distance with an mm unit, and a second
                // distance-change box appears.
                prHelical = true;
                labelType.Text = "標準すぐばかさ歯車対";
                labelMn.Text = "モジュール";
                labelAlphan.Text = "圧力角";
                mSameHand = false;
                labelBeta1.Text = "軸\u3000角";
                textBoxBeta.Location = new Point(148, 148);      // デフォ x=148
                labelBeta2.Text = "°";
                labelBeta2.Location = new Point(223, 153);    // デフォ x=223
                labelHand.Text = "平行頂げき";
                comboBoxHand1.Visible = false;
                comboBoxHand2.Visible = false;
                comboBoxParaC.Visible = true;
                labelZ.Text = "歯\u3000数";
                labelXn1.Text = "組立距離";
                textBoxXn1.Enabled = true;
                labelXn1.Location = new Point(5, 222);
                textBoxXn1.Location = new Point(110, 217);
                textBoxXn2.Location = new Point(185, 217);
                labelXn2.Location = new Point(260, 222);
                labelXn2.Visible = true;
                labelB1.Location = new Point(5, 245);
                textBoxB1.Location = new Point(110, 240);
                textBoxB2.Location = new Point(185, 240);
                labelB2.Location = new Point(260, 245);
                labelZm.Enabled = false;
                textBoxZm1.Enabled = false;
                textBoxZm1.Text = "";
                textBoxZm2.Enabled = false;
                textBoxZm2.Text = "";
                labelDp1.Enabled = false;
                labelDp1.Text = "オーバ玉直径";
                textBoxDp1.Enabled = false;
                textBoxDp1.Text = "";
                textBoxDp2.Enabled = false;
                textBoxDp2.Text = "";
                labelDp2.Enabled = false;
                labelDeltaS.Text = "歯厚増減量";
                labelDeltaS.Location = new Point(5, 380);
                labelDeltaA1.Text = "組立距離増減量";
                textBoxDeltaA1.Location = new Point(110, 398);
                textBoxDeltaA2.Visible = true;
                labelDeltaA2.Location = new Point(260, 403);
                textBoxSigmafp1.Enabled = true;
                textBoxSigmafp2.Enabled = true;
            }

            // Runs last so the hand lists match the type just chosen.
            setControlPropertyByType_ComboBoxHand();
        }
        /// <summary>
        /// Common layout for spur, helical, internal and internal helical pairs. It undoes the
        /// moves, hides and disables that the worm and bevel branches make, then picks plain or
        /// normal-plane wording by type.
        /// </summary>
        private void setControlPropertyByType_sub()
        {

            labelBeta1.Text = "ねじれ角";
            textBoxBeta.Location = new Point(148, 148);      // デフォ x=148
            labelBeta2.Text = "°";
            labelBeta2.Location = new Point(223, 153);    // デフォ x=223
            labelHand.Text = "ねじれ方向";
            comboBoxHand1.Visible = true;
            comboBoxHand2.Visible = true;
            comboBoxParaC.Visible = false;
            labelZ.Text = "歯\u3000数";
            textBoxXn1.Enabled = true;
            labelXn1.Location = new Point(5, 222);
            textBoxXn1.Location = new Point(110, 217);
            textBoxXn2.Location = new Point(185, 217);
            labelXn2.Location = new Point(260, 222);
            labelXn2.Visible = false;
            labelB1.Location = new Point(5, 245);
            textBoxB1.Location = new Point(110, 240);
            textBoxB2.Location = new Point(185, 240);
            labelB2.Location = new Point(260, 245);
            labelZm.Enabled = true;
            textBoxZm1.Enabled = true;
            textBoxZm2.Enabled = true;
            labelDp1.Enabled = true;                            // デフォ Text="オーバ玉直径"
            labelDp1.Text = "オーバ玉直径";
            textBoxDp1.Enabled = true;
            textBoxDp2.Enabled = true;
            labelDp2.Enabled = true;
            labelDeltaS.Location = new Point(5, 380);
            labelDeltaA1.Text = "中心距離増減量";
            textBoxDeltaA1.Location = new Point(148, 398);
            textBoxDeltaA2.Visible = false;
            labelDeltaA2.Location = new Point(223, 403);
            textBoxSigmafp1.Enabled = true;
            textBoxSigmafp2.Enabled = true;

            // Spur and internal spur pairs get the plain module, pressure angle, shift and
            // thickness labels; the helical variants get the normal-plane ones.
            if (mPairType == GTrain.PairType.Spur || mPairType == GTrain.PairType.Internal)          // 平歯車対・内歯車対
            {
                labelMn.Text = "モジュール";
                labelAlphan.Text = "圧力角";
                labelXn1.Text = "転位係数";
                labelDeltaS.Text = "歯厚増減量";
            }
            else
            {
                labelMn.Text = "歯直角モジュール";
                labelAlphan.Text = "歯直角圧力角";
                labelXn1.Text = "歯直角転位係数";
                labelDeltaS.Text = "正面歯厚増減量";
            }
        }
        /// <summary>
        /// The item count serves as the list state: 0 before the first setup, 1 for the blank list
        /// of spur types, 2 for the 右/左 list. A list is rebuilt only when the count shows the other
        /// kind, so staying within one kind keeps the user's hand choice.
        /// </summary>
        private void setControlPropertyByType_ComboBoxHand()
        {
            if (mPairType == GTrain.PairType.Spur || mPairType == GTrain.PairType.Internal)          // 平歯車対・内歯車対
            {
                // Spur types get one blank item, so the hand reaches stage 1 as an empty string.
                string[] strArray = new string[] { "" };

                if (comboBoxHand1.Items.Count == 0)
                {
                    comboBoxHand1.Items.AddRange(strArray);
                    comboBoxHand2.Items.AddRange(strArray);
                    comboBoxHand1.Text = "";
                }
                else if (comboBoxHand1.Items.Count == 2)
                {
                    comboBoxHand1.Items.Clear();
                    comboBoxHand2.Items.Clear();
                    comboBoxHand1.Items.AddRange(strArray);
                    comboBoxHand2.Items.AddRange(strArray);
                    comboBoxHand1.Text = "";
                }
            }
            else
            {
                // Helical-type lists start at 右. Assigning Text after filling or clearing changes
                // the selection and fires comboBoxHand1_SelectedIndexChanged, which fills
                // comboBoxHand2.
                string[] strArray = new string[] { "右", "左" };

                if (comboBoxHand1.Items.Count == 0)
                {
                    comboBoxHand1.Items.AddRange(strArray);
                    comboBoxHand2.Items.AddRange(strArray);
                    comboBoxHand1.Text = "右";
                }
                else if (comboBoxHand1.Items.Count == 1)
                {
                    comboBoxHand1.Items.Clear();
                    comboBoxHand2.Items.Clear();
                    comboBoxHand1.Items.AddRange(strArray);
                    comboBoxHand2.Items.AddRange(strArray);
                    comboBoxHand1.Text = "右";
                }
                else
                {
                    // No selection changes in this branch, so no event fires. comboBoxHand2 is
                    // derived here directly because mSameHand may have changed; for example, going
                    // from Helical to InternalHelical turns 右/左 into 右/右.
                    if (mSameHand)
                    {
                        if (comboBoxHand1.Text == "右") comboBoxHand2.Text = "右";
                        else comboBoxHand2.Text = "左";
                    }
                    else
                    {
                        if (comboBoxHand1.Text == "右") comboBoxHand2.Text = "左";
                        else comboBoxHand2.Text = "右";
                    }
                }
            }
        }





        /// <summary>
        /// 各項目の歯数を切替える処理（mainTableFormから呼ばれる）
        /// </summary>
        internal void changeZ(string z1, string z2)
        {
            // A blank or single-space value leaves the current count in place, so a partly filled
            // table row does not erase existing input.
            if (z1 != "" && z1 != " ") textBoxZ1.Text = z1;
            if (z2 != "" && z2 != " ") textBoxZ2.Text = z2;
        }

        /// <summary>
        /// 計算4の入力回転数とトルク切替える処理（mainTableFormから呼ばれる）
        /// </summary>
        internal void changeIn(string inN, string inT)
        {
            // Only the first pair takes speed and torque from the table; later pairs receive them
            // from the previous pair through buttonAcquire_Click.
            if (mPairNumber == 1)
            {
                if (inN != "" && inN != " ") textBoxNin.Text = inN;
                if (inT != "" && inT != " ") textBoxTin.Text = inT;
            }
        }


        /// <summary>
        /// XmlFileに現在の値をセットする処理（mainTableFormから呼ばれる）
        /// </summary>
        internal void setValueXmlFileGPPageHeli(ref XmlFile xml)
        {
            // All four snapshots are refreshed so the saved record reflects the boxes as they are
            // now, not as they were at the last calculation.
            getBasicValue();                    // 各値を取得
            getThickValue();
            getDesignValue();
            getDriveValue();

            // Record layout: the pair number and the pair type name come first. Then come the 15
            // basic, 4 thickness, 4 design and 8 drive values at offsets 2, 17, 21 and 25. The
            // output text goes in the last slot. With 34 names, the output lands at index 33,
            // directly after the drive values.
            string[] values = new string[xml.mGPPageHeliNames.Length];
            values[0] = mPairNumber.ToString();
            values[1] = mPairType.ToString();
            mBasicValues.CopyTo(values, 2);
            mThickValues.CopyTo(values, 2 + mBasicValues.Length);
            mDesignValues.CopyTo(values, 2 + mBasicValues.Length + mThickValues.Length);
            mDriveValues.CopyTo(values, 2 + mBasicValues.Length + mThickValues.Length + mDesignValues.Length);
            values[xml.mGPPageHeliNames.Length - 1] = textBoxOutput.Text;
            xml.setValueDataTableGPPageHeli(values);
        }

        /// <summary>
        /// XmlFileから取得したtextを当該項目にセットする処理（mainTableFormから呼ばれる）
        /// </summary>
        internal void setValueObjectGPPageHeli(string[] values)
        {
            // Indexes follow getBasicValue (0 to 14), then the thickness (15 to 18), design (19 to
            // 22) and drive (23 to 30) groups, with the output text at 31. Index 7, the second
            // hand, is not read, because setting comboBoxHand1.Text fires the handler that derives
            // it when the selection changes. The hand list only holds the saved item if the
            // matching type was set up before this call.
            textBoxMn.Text = values[0];
            textBoxAlphan.Text = values[1];
            textBoxHac.Text = values[2];
            textBoxHfc.Text = values[3];
            textBoxRfc.Text = values[4];
            textBoxBeta.Text = values[5];
            comboBoxHand1.Text = values[6];
            comboBoxParaC.Text = values[8];
            textBoxZ1.Text = values[9];
            textBoxZ2.Text = values[10];
            textBoxXn1.Text = values[11];
            textBoxXn2.Text = values[12];
            textBoxB1.Text = values[13];
            textBoxB2.Text = values[14];
            textBoxZm1.Text = values[15];
            textBoxZm2.Text = values[16];
            textBoxDp1.Text = values[17];
            textBoxDp2.Text = values[18];
            textBoxDeltaSt1.Text = values[19];
            textBoxDeltaSt2.Text = values[20];
            textBoxDeltaA1.Text = values[21];
            textBoxDeltaA2.Text = values[22];
            textBoxNin.Text = values[23];
            textBoxTin.Text = values[24];
            textBoxMu.Text = values[25];
            textBoxDshaft.Text = values[26];
            textBoxMate1.Text = values[27];
            textBoxMate2.Text = values[28];
            textBoxSigmafp1.Text = values[29];
            textBoxSigmafp2.Text = values[30];
            textBoxOutput.Text = values[31];
        }

        /// <summary>
        /// 出力フォントを取得し、セットする処理（mainTableFormから呼ばれる）
        /// </summary>
        internal void setOutputFont(Font font, Font fontNotSize)
        {
            // font goes to the result box only; fontNotSize goes to every input box and to the
            // three selectors.
            textBoxOutput.Font = font;
            for (int i = 0; i < mTextBoxInput.Length; i++) mTextBoxInput[i].Font = fontNotSize;
            textBoxMate1.Font = fontNotSize;
            textBoxMate2.Font = fontNotSize;
            comboBoxHand1.Font = fontNotSize;
            comboBoxHand2.Font = fontNotSize;
            comboBoxParaC.Font = fontNotSize;
        }





        /// <summary>
        /// 計算１で使う基本値を取得する処理
        /// </summary>
        private void getBasicValue()
        {
            // A fresh array is built on each call. Indexes 0 to 14 are a positional contract with
            // calculate1 and with the save and load layout, so reordering here means changing
            // those too.
            mBasicValues = new string[15];
            mBasicValues[0] = textBoxMn.Text;
            mBasicValues[1] = textBoxAlphan.Text;
            mBasicValues[2] = textBoxHac.Text;
            mBasicValues[3] = textBoxHfc.Text;
            mBasicValues[4] = textBoxRfc.Text;
            mBasicValues[5] = textBoxBeta.Text;
            mBasicValues[6] = comboBoxHand1.Text;
            mBasicValues[7] = comboBoxHand2.Text;
            mBasicValues[8] = comboBoxParaC.Text;
            mBasicValues[9] = textBoxZ1.Text;
            mBasicValues[10] = textBoxZ2.Text;
            mBasicValues[11] = textBoxXn1.Text;
            mBasicValues[12] = textBoxXn2.Text;
            mBasicValues[13] = textBoxB1.Text;
            mBasicValues[14] = textBoxB2.Text;
        }

        /// <summary>
        /// 計算２で使う基本値を取得する処理
        /// </summary>
        private void getThickValue()
        {
            // Span tooth counts for both gears, then ball diameters for both, in the order stage 2
            // receives them.
            mThickValues = new string[4];
            mThickValues[0] = textBoxZm1.Text;
            mThickValues[1] = textBoxZm2.Text;
            mThickValues[2] = textBoxDp1.Text;
            mThickValues[3] = textBoxDp2.Text;
        }

        /// <summary>
        /// 計算３で使う基本値を取得する処理
        /// </summary>
        private void getDesignValue()
        {
            // Thickness changes for both gears, then the two distance changes. Index 3 is shown
            // only for bevel pairs but is still sent, holding its default 0 unless edited.
            mDesignValues = new string[4];
            mDesignValues[0] = textBoxDeltaSt1.Text;
            mDesignValues[1] = textBoxDeltaSt2.Text;
            mDesignValues[2] = textBoxDeltaA1.Text;
            mDesignValues[3] = textBoxDeltaA2.Text;
        }

        /// <summary>
        /// 計算４で使う基本値を取得する処理
        /// </summary>
        private void getDriveValue()
        {
            // Speed, torque, friction, shaft diameter, two material names and two allowable
            // stresses. A disabled stress box still contributes its current text, which is empty
            // when it was cleared.
            mDriveValues = new string[8];
            mDriveValues[0] = textBoxNin.Text;
            mDriveValues[1] = textBoxTin.Text;
            mDriveValues[2] = textBoxMu.Text;
            mDriveValues[3] = textBoxDshaft.Text;
            mDriveValues[4] = textBoxMate1.Text;
            mDriveValues[5] = textBoxMate2.Text;
            mDriveValues[6] = textBoxSigmafp1.Text;
            mDriveValues[7] = textBoxSigmafp2.Text;
        }





        /// <summary>
        /// Excelファイル作成のため、出力結果を返す（mainTableFormから呼ばれる）
        /// </summary>
        internal string getOutputText()
        {
            // Returns whatever the result box shows, including text restored from a file without
            // recalculation.
            return textBoxOutput.Text;
        }


        /// <summary>
        /// Disposes the components container only for a Dispose() call, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each call builds a new Font, so the controls given it do not share one instance.
        /// </summary>
        private static Font inputFont()
        {
            return new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
        }

        private static Font uiFont()
        {
            return new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
        }

        /// <summary>
        /// Heights are fixed by these helpers: 12 for labels, 20 for text boxes, 23 for buttons and
        /// 21 for selectors. With AutoSize on, a label then sizes itself to its text.
        /// </summary>
        private static void setupLabel(Label label, string name, int x, int y, int width, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 12);
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// A null text leaves the box's existing text, empty for a new box; this is how fields
        /// without a default are created.
        /// </summary>
        private static void setupTextBox(TextBox textBox, string name, Font font, int x, int y, int width, int tabIndex, string text)
        {
            textBox.Font = font;
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.Size = new Size(width, 20);
            textBox.TabIndex = tabIndex;
            if (text != null) textBox.Text = text;
        }

        /// <summary>
        /// The click handler is added rather than replaced, so each button must be set up only
        /// once.
        /// </summary>
        private static void setupButton(Button button, string name, int x, int y, int width, int tabIndex, string text, EventHandler click)
        {
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(width, 23);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }

        /// <summary>
        /// DropDownList style limits the choice to listed items, which is why the hand and yes/no
        /// lists are filled in code before their Text is assigned.
        /// </summary>
        private static void setupComboBox(ComboBox comboBox, string name, int x, int y, int tabIndex)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Font = uiFont();
            comboBox.FormattingEnabled = true;
            comboBox.Location = new Point(x, y);
            comboBox.Name = name;
            comboBox.Size = new Size(70, 21);
            comboBox.TabIndex = tabIndex;
        }

        /// <summary>
        /// Creates the controls and places them at fixed pixel coordinates; AutoScaleMode.None
        /// means no automatic rescaling. It wires the five calculation buttons, the acquire button
        /// and the first hand selector. comboBoxHand2 starts disabled, while comboBoxParaC,
        /// labelXn2 and textBoxDeltaA2 start hidden until setControlPropertyByType changes them per
        /// type. Layout is suspended while the controls are added and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            labelMn = new Label();
            textBoxMn = new TextBox();
            label5 = new Label();
            labelAlphan = new Label();
            textBoxAlphan = new TextBox();
            label7 = new Label();
            labelType = new Label();
            label8 = new Label();
            textBoxHac = new TextBox();
            label9 = new Label();
            textBoxHfc = new TextBox();
            label10 = new Label();
            textBoxRfc = new TextBox();
            labelBeta1 = new Label();
            textBoxBeta = new TextBox();
            labelBeta2 = new Label();
            labelHand = new Label();
            comboBoxHand1 = new ComboBox();
            comboBoxHand2 = new ComboBox();
            labelZ = new Label();
            textBoxZ1 = new TextBox();
            textBoxZ2 = new TextBox();
            label2 = new Label();
            label3 = new Label();
            labelXn1 = new Label();
            textBoxXn1 = new TextBox();
            textBoxXn2 = new TextBox();
            labelB1 = new Label();
            textBoxB1 = new TextBox();
            textBoxB2 = new TextBox();
            labelB2 = new Label();
            buttonCalcu1 = new Button();
            labelZm = new Label();
            textBoxZm1 = new TextBox();
            textBoxZm2 = new TextBox();
            labelDp1 = new Label();
            textBoxDp1 = new TextBox();
            textBoxDp2 = new TextBox();
            labelDp2 = new Label();
            buttonCalcu2 = new Button();
            labelDeltaS = new Label();
            textBoxDeltaSt1 = new TextBox();
            textBoxDeltaSt2 = new TextBox();
            label22 = new Label();
            labelDeltaA1 = new Label();
            textBoxDeltaA1 = new TextBox();
            labelDeltaA2 = new Label();
            buttonCalcu3 = new Button();
            label25 = new Label();
            textBoxNin = new TextBox();
            label26 = new Label();
            label27 = new Label();
            textBoxTin = new TextBox();
            label28 = new Label();
            label29 = new Label();
            textBoxMu = new TextBox();
            label30 = new Label();
            textBoxDshaft = new TextBox();
            label31 = new Label();
            label32 = new Label();
            textBoxMate1 = new TextBox();
            textBoxMate2 = new TextBox();
            label33 = new Label();
            textBoxSigmafp1 = new TextBox();
            textBoxSigmafp2 = new TextBox();
            label34 = new Label();
            buttonCalcu4 = new Button();
            textBoxOutput = new TextBox();
            buttonAcquire = new Button();
            buttonCalcuAll = new Button();
            comboBoxParaC = new ComboBox();
            labelXn2 = new Label();
            textBoxDeltaA2 = new TextBox();
            SuspendLayout();

            setupLabel(labelMn, "labelMn", 5, 61, 88, 4, "歯直角モジュール");
            setupTextBox(textBoxMn, "textBoxMn", inputFont(), 148, 56, 70, 5, null);
            setupLabel(label5, "label5", 223, 61, 27, 6, "ｍｍ");
            setupLabel(labelAlphan, "labelAlphan", 5, 84, 77, 7, "歯直角圧力角");
            setupTextBox(textBoxAlphan, "textBoxAlphan", inputFont(), 148, 79, 70, 8, "20");
            setupLabel(label7, "label7", 223, 84, 17, 9, "°");

            labelType.AutoSize = true;
            labelType.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            labelType.Location = new Point(5, 10);
            labelType.Name = "labelType";
            labelType.Size = new Size(66, 15);
            labelType.TabIndex = 0;
            labelType.Text = "labelType";

            setupLabel(label8, "label8", 5, 107, 96, 10, "歯たけ係数\u3000 歯末");
            setupTextBox(textBoxHac, "textBoxHac", inputFont(), 105, 102, 55, 11, "1");
            setupLabel(label9, "label9", 172, 107, 29, 12, "歯元");
            setupTextBox(textBoxHfc, "textBoxHfc", inputFont(), 205, 102, 55, 13, "1.25");
            setupLabel(label10, "label10", 5, 130, 110, 14, "歯底すみ肉半径係数");
            setupTextBox(textBoxRfc, "textBoxRfc", inputFont(), 148, 125, 70, 15, null);
            setupLabel(labelBeta1, "labelBeta1", 5, 153, 48, 16, "ねじれ角");
            setupTextBox(textBoxBeta, "textBoxBeta", inputFont(), 148, 148, 70, 17, null);
            setupLabel(labelBeta2, "labelBeta2", 223, 153, 17, 18, "°");
            setupLabel(labelHand, "labelHand", 5, 176, 60, 19, "ねじれ方向");

            setupComboBox(comboBoxHand1, "comboBoxHand1", 110, 171, 20);
            comboBoxHand1.SelectedIndexChanged += new EventHandler(comboBoxHand1_SelectedIndexChanged);
            setupComboBox(comboBoxHand2, "comboBoxHand2", 185, 171, 22);
            comboBoxHand2.Enabled = false;

            setupLabel(labelZ, "labelZ", 5, 199, 37, 23, "歯\u3000数");
            setupTextBox(textBoxZ1, "textBoxZ1", inputFont(), 110, 194, 70, 24, null);
            setupTextBox(textBoxZ2, "textBoxZ2", inputFont(), 185, 194, 70, 25, null);
            setupLabel(label2, "label2", 110, 40, 53, 2, "駆動歯車");
            setupLabel(label3, "label3", 202, 40, 53, 3, "被動歯車");
            setupLabel(labelXn1, "labelXn1", 5, 222, 89, 26, "歯直角転位係数");
            setupTextBox(textBoxXn1, "textBoxXn1", inputFont(), 110, 217, 70, 27, null);
            setupTextBox(textBoxXn2, "textBoxXn2", inputFont(), 185, 217, 70, 28, null);
            setupLabel(labelB1, "labelB1", 5, 245, 37, 30, "歯\u3000幅");
            setupTextBox(textBoxB1, "textBoxB1", inputFont(), 110, 240, 70, 31, null);
            setupTextBox(textBoxB2, "textBoxB2", inputFont(), 185, 240, 70, 32, null);
            setupLabel(labelB2, "labelB2", 260, 245, 27, 33, "ｍｍ");
            setupButton(buttonCalcu1, "buttonCalcu1", 30, 263, 235, 34, "計算１\u3000基本項目", new EventHandler(buttonCalcu1_Click));

            setupLabel(labelZm, "labelZm", 5, 301, 57, 35, "またぎ歯数");
            setupTextBox(textBoxZm1, "textBoxZm1", inputFont(), 110, 296, 70, 36, null);
            setupTextBox(textBoxZm2, "textBoxZm2", inputFont(), 185, 296, 70, 37, null);
            setupLabel(labelDp1, "labelDp1", 5, 324, 70, 38, "オーバ玉直径");
            setupTextBox(textBoxDp1, "textBoxDp1", inputFont(), 110, 319, 70, 39, null);
            setupTextBox(textBoxDp2, "textBoxDp2", inputFont(), 185, 319, 70, 40, null);
            setupLabel(labelDp2, "labelDp2", 260, 324, 27, 41, "ｍｍ");
            setupButton(buttonCalcu2, "buttonCalcu2", 30, 342, 235, 42, "計算２\u3000歯厚項目", new EventHandler(buttonCalcu2_Click));

            setupLabel(labelDeltaS, "labelDeltaS", 5, 380, 89, 43, "正面歯厚増減量");
            setupTextBox(textBoxDeltaSt1, "textBoxDeltaSt1", inputFont(), 110, 375, 70, 44, "0");
            setupTextBox(textBoxDeltaSt2, "textBoxDeltaSt2", inputFont(), 185, 375, 70, 45, "0");
            setupLabel(label22, "label22", 260, 380, 27, 46, "ｍｍ");
            setupLabel(labelDeltaA1, "labelDeltaA1", 5, 403, 89, 47, "中心距離増減量");
            setupTextBox(textBoxDeltaA1, "textBoxDeltaA1", inputFont(), 148, 398, 70, 48, "0");
            setupLabel(labelDeltaA2, "labelDeltaA2", 223, 403, 27, 50, "ｍｍ");
            setupButton(buttonCalcu3, "buttonCalcu3", 30, 421, 235, 51, "計算３\u3000設計項目", new EventHandler(buttonCalcu3_Click));

            setupLabel(label25, "label25", 5, 459, 65, 53, "入力回転数");
            setupTextBox(textBoxNin, "textBoxNin", inputFont(), 110, 454, 70, 54, null);
            setupLabel(label26, "label26", 185, 459, 40, 55, "ｍｉｎ ⁻ ¹");
            setupLabel(label27, "label27", 5, 482, 55, 56, "入力トルク");
            setupTextBox(textBoxTin, "textBoxTin", inputFont(), 110, 477, 70, 57, null);
            setupLabel(label28, "label28", 185, 482, 42, 58, "Ｎ・ｍｍ");
            setupLabel(label29, "label29", 5, 505, 53, 59, "摩擦係数");
            setupTextBox(textBoxMu, "textBoxMu", inputFont(), 148, 500, 70, 60, null);
            setupLabel(label30, "label30", 5, 528, 89, 61, "歯車軸直径平均");
            setupTextBox(textBoxDshaft, "textBoxDshaft", inputFont(), 148, 523, 70, 62, null);
            setupLabel(label31, "label31", 223, 528, 27, 63, "ｍｍ");
            setupLabel(label32, "label32", 5, 551, 41, 64, "材料名");
            setupTextBox(textBoxMate1, "textBoxMate1", uiFont(), 80, 546, 100, 65, null);
            setupTextBox(textBoxMate2, "textBoxMate2", uiFont(), 185, 546, 100, 66, null);
            setupLabel(label33, "label33", 5, 574, 99, 67, "許容歯元曲げ応力");
            setupTextBox(textBoxSigmafp1, "textBoxSigmafp1", inputFont(), 110, 569, 70, 68, null);
            setupTextBox(textBoxSigmafp2, "textBoxSigmafp2", inputFont(), 185, 569, 70, 69, null);
            setupLabel(label34, "label34", 260, 574, 32, 70, "ＭＰａ");
            setupButton(buttonCalcu4, "buttonCalcu4", 30, 592, 235, 71, "計算４\u3000駆動項目", new EventHandler(buttonCalcu4_Click));

            textBoxOutput.AcceptsReturn = true;
            textBoxOutput.Font = new Font("ＭＳ ゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            textBoxOutput.Location = new Point(295, 10);
            textBoxOutput.Multiline = true;
            textBoxOutput.Name = "textBoxOutput";
            textBoxOutput.ScrollBars = ScrollBars.Both;
            textBoxOutput.Size = new Size(520, 605);
            textBoxOutput.TabIndex = 72;
            textBoxOutput.WordWrap = false;

            setupButton(buttonAcquire, "buttonAcquire", 240, 463, 45, 52, "取得", new EventHandler(buttonAcquire_Click));
            setupButton(buttonCalcuAll, "buttonCalcuAll", 230, 10, 55, 1, "再計算", new EventHandler(buttonCalcuAll_Click));

            setupComboBox(comboBoxParaC, "comboBoxParaC", 148, 171, 21);
            comboBoxParaC.Visible = false;

            setupLabel(labelXn2, "labelXn2", 260, 222, 27, 29, "ｍｍ");
            labelXn2.Visible = false;

            setupTextBox(textBoxDeltaA2, "textBoxDeltaA2", inputFont(), 185, 398, 70, 49, "0");
            textBoxDeltaA2.Visible = false;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Window;
            Controls.Add(labelDeltaA2);
            Controls.Add(textBoxDeltaA2);
            Controls.Add(labelXn2);
            Controls.Add(comboBoxParaC);
            Controls.Add(buttonCalcuAll);
            Controls.Add(buttonAcquire);
            Controls.Add(textBoxOutput);
            Controls.Add(buttonCalcu4);
            Controls.Add(label34);
            Controls.Add(textBoxSigmafp2);
            Controls.Add(textBoxSigmafp1);
            Controls.Add(label33);
            Controls.Add(textBoxMate2);
            Controls.Add(textBoxMate1);
            Controls.Add(label32);
            Controls.Add(label31);
            Controls.Add(textBoxDshaft);
            Controls.Add(label30);
            Controls.Add(textBoxMu);
            Controls.Add(label29);
            Controls.Add(label28);
            Controls.Add(textBoxTin);
            Controls.Add(label27);
            Controls.Add(label26);
            Controls.Add(textBoxNin);
            Controls.Add(label25);
            Controls.Add(buttonCalcu3);
            Controls.Add(textBoxDeltaA1);
            Controls.Add(labelDeltaA1);
            Controls.Add(label22);
            Controls.Add(textBoxDeltaSt2);
            Controls.Add(textBoxDeltaSt1);
            Controls.Add(labelDeltaS);
            Controls.Add(buttonCalcu2);
            Controls.Add(labelDp2);
            Controls.Add(textBoxDp2);
            Controls.Add(textBoxDp1);
            Controls.Add(labelDp1);
            Controls.Add(textBoxZm2);
            Controls.Add(textBoxZm1);
            Controls.Add(labelZm);
            Controls.Add(buttonCalcu1);
            Controls.Add(labelB2);
            Controls.Add(textBoxB2);
            Controls.Add(textBoxB1);
            Controls.Add(labelB1);
            Controls.Add(textBoxXn2);
            Controls.Add(textBoxXn1);
            Controls.Add(labelXn1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBoxZ2);
            Controls.Add(textBoxZ1);
            Controls.Add(labelZ);
            Controls.Add(comboBoxHand2);
            Controls.Add(comboBoxHand1);
            Controls.Add(labelHand);
            Controls.Add(labelBeta2);
            Controls.Add(textBoxBeta);
            Controls.Add(labelBeta1);
            Controls.Add(textBoxRfc);
            Controls.Add(label10);
            Controls.Add(textBoxHfc);
            Controls.Add(label9);
            Controls.Add(textBoxHac);
            Controls.Add(label8);
            Controls.Add(labelType);
            Controls.Add(label7);
            Controls.Add(textBoxAlphan);
            Controls.Add(labelAlphan);
            Controls.Add(label5);
            Controls.Add(textBoxMn);
            Controls.Add(labelMn);
            Name = "ControlInvGP";
            Size = new Size(820, 618);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
