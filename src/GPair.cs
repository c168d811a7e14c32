/*
 * Builds a fixed-width text report for one gear pair in four sections, with all numeric work left
 * to subclasses. Each calculateN call passes its input strings to setInputValuesN, runs
 * functionCalculateN, has the make…Items methods fill that section's value arrays, then raises the
 * shared widths mLenName, mLenValue1 and mLenValue2, which only ever grow. Each itemsShowN pads
 * names and values to those widths and writes into mOutputText: itemsShow1 replaces the text,
 * while itemsShow2 to itemsShow4 append to it. So itemsShowN needs calculateN to have run first,
 * and itemsShow1 must come before the other show calls.
 */
using System;

namespace GearsTrain{
    /// <summary>
    /// 歯車対の基本クラス
    /// </summary>
    abstract class GPair{
        #region 定数
        //出力文章関連
        /// <summary>
        /// 項目の列名
        /// </summary>
        protected const string mCaption0 = "項目";
        /// <summary>
        /// 単位の列名
        /// </summary>
        protected const string mCaption3 = "単位";
        /// <summary>
        /// ウォームの項目の空白
        /// </summary>
        protected const string mIndentW = "   ";
        /// <summary>
        /// 見出しとの最小の空白行
        /// </summary>
        protected const int mMinimumSpace = 1;
        #endregion

        #region 変数
        //入力変数
        /// <summary>
        /// 歯車対の名称
        /// </summary>
        protected string mGTrainName = "";
        /// <summary>
        /// 歯車対の段数
        /// </summary>
        protected int mGTNumber;
        /// <summary>
        /// 歯車対の途中の段数
        /// </summary>
        protected int mGTLength;
        /// <summary>
        /// 歯車対の歯車の種類
        /// </summary>
        protected GTrain.PairType mGPtype;
        /// <summary>
        /// 歯車対の種類の名前
        /// </summary>
        protected string mGPTypeName = "";
        //出力変数
        /// <summary>
        /// 項目名の最大の文字数
        /// </summary>
        protected int mLenName;
        /// <summary>
        /// 値の最大の文字数
        /// </summary>
        protected int mLenValue1;
        /// <summary>
        /// 値の最大の文字数
        /// </summary>
        protected int mLenValue2;
        /// <summary>
        /// 小数点以下の表示桁数
        /// </summary>
        protected string mValueFormat = "G7";
        /// <summary>
        /// 1枚ずつの値配列
        /// </summary>
        internal string[] mNTValue;
        /// <summary>
        /// 値の列名1
        /// </summary>
        protected string mCaption1;
        /// <summary>
        /// 値の列名2
        /// </summary>
        protected string mCaption2;
        /// <summary>
        /// 基本項目の項目名と単位
        /// </summary>
        protected string[,] mItemNames1;
        /// <summary>
        /// 歯厚項目の項目名と単位
        /// </summary>
        protected string[,] mItemNames2;
        /// <summary>
        /// 設計項目の項目名と単位
        /// </summary>
        protected string[,] mItemNames3;
        /// <summary>
        /// 駆動項目の項目名と単位
        /// </summary>
        protected string[,] mItemNames4;
        /// <summary>
        /// 基本項目の値1
        /// </summary>
        protected string[] mBasicItems1;
        /// <summary>
        /// 基本項目の値2
        /// </summary>
        protected string[] mBasicItems2;
        /// <summary>
        /// 基本項目のウォーム用の値
        /// </summary>
        protected string[] mBasicItemsW;
        /// <summary>
        /// 歯厚項目の値1
        /// </summary>
        protected string[] mWDmItems1;
        /// <summary>
        /// 歯厚項目の値2
        /// </summary>
        protected string[] mWDmItems2;
        /// <summary>
        /// 設計項目の値1
        /// </summary>
        protected string[] mDesignItems1;
        /// <summary>
        /// 設計項目の値2
        /// </summary>
        protected string[] mDesignItems2;
        /// <summary>
        /// 設計項目のウォーム用の値
        /// </summary>
        protected string[] mDesignItemsW;
        /// <summary>
        /// 駆動項目の値1
        /// </summary>
        protected string[] mDriveItems1;
        /// <summary>
        /// 駆動項目の値2
        /// </summary>
        protected string[] mDriveItems2;
        /// <summary>
        /// 駆動項目のウォーム用の値
        /// </summary>
        protected string[] mDriveItemsW;
        /// <summary>
        /// 出力する文章
        /// </summary>
        internal string mOutputText = "";
        /// <summary>
        /// 歯車列用変数
        /// </summary>
        internal GTrain.GTPair mValueForGT;
        /// <summary>
        /// DXF用変数
        /// </summary>
        internal GPValueForDXF mValueForDXF;
        #endregion

        #region abstractメソッド
        //入力値の設定
        /// <summary>
        /// 基本フォームの入力値を出力するための値に変換
        /// </summary>
        /// <param name="values">入力値</param>
        protected abstract void setInputValues1(string[] values);
        /// <summary>
        /// 歯厚・相当ラック寸法フォーム用の入力値を出力するための値に変換
        /// </summary>
        /// <param name="values">入力値</param>
        protected abstract void setInputValues2(string[] values);
        /// <summary>
        /// 設計フォームの入力を出力するための値に変換
        /// </summary>
        /// <param name="values">値</param>
        protected abstract void setInputValues3(string[] values);
        /// <summary>
        /// 駆動フォームの入力値を出力するための値に変換
        /// </summary>
        /// <param name="values">入力値</param>
        protected abstract void setInputValues4(string[] values);
        //計算
        /// <summary>
        /// 基本フォーム用入力値を用いて基本計算
        /// </summary>
        /// <returns>結果に対するコメント</returns>
        protected abstract string functionCalculate1();
        /// <summary>
        /// 歯厚・相当ラック寸法フォームの入力値を用いて計算
        /// </summary>
        /// <returns>結果に対するコメント</returns>
        protected abstract string functionCalculate2();
        /// <summary>
        /// 設計フォーム用入力値を用いて設計計算
        /// </summary>
        /// <returns>結果に対するコメント</returns>
        protected abstract string functionCalculate3();
        /// <summary>
        /// 駆動フォーム用入力値を用いて駆動計算
        /// </summary>
        /// <returns>結果に対するコメント</returns>
        protected abstract string functionCalculate4();
        //1枚ずつの値配列作成
        /// <summary>
        /// 互いに噛み合う１対の歯車の基本項目の配列作成
        /// </summary>
        protected abstract void makeBasicItems1();
        /// <summary>
        /// 互いに噛み合う１対の歯車の基本項目の配列作成
        /// </summary>
        protected abstract void makeBasicItems2();
        /// <summary>
        /// 互いに噛み合う１対の歯車の基本項目の配列作成
        /// </summary>
        protected abstract void makeBasicItemsW();
        /// <summary>
        /// 互いに噛み合う１対の歯車の歯厚項目の配列作成
        /// </summary>
        protected abstract void makeWDmItems1();
        /// <summary>
        /// 互いに噛み合う１対の歯車の歯厚項目の配列作成
        /// </summary>
        protected abstract void makeWDmItems2();
        /// <summary>
        /// 互いに噛み合う１対の歯車の設計項目の配列作成
        /// </summary>
        protected abstract void makeDesignItems1();
        /// <summary>
        /// 互いに噛み合う１対の歯車に関する設計項目の配列作成
        /// </summary>
        protected abstract void makeDesignItems2();
        /// <summary>
        /// 互いに噛み合う１対の歯車に関する設計項目の配列作成
        /// </summary>
        protected abstract void makeDesignItemsW();
        /// <summary>
        /// 互いに噛み合う１対の歯車の駆動項目の配列作成
        /// </summary>
        protected abstract void makeDriveItems1();
        /// <summary>
        /// 互いに噛み合う１対の歯車の駆動項目の配列作成
        /// </summary>
        protected abstract void makeDriveItems2();
        /// <summary>
        /// 互いに噛み合う１対の歯車の駆動項目の配列作成
        /// </summary>
        protected abstract void makeDriveItemsW();
        //DXF
        /// <summary>
        /// DXFファイル用の計算
        /// </summary>
        /// <param name="dxf">DXFファイル変数</param>
        /// <returns>ファイル名</returns>
        protected abstract string functionMakeDxfFile(ref DxfFile dxf);
        #endregion
        #region メソッド
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="gtName"></param>
        /// <param name="gtNumber"></param>
        /// <param name="gtLength"></param>
        internal GPair(string gtName, int gtNumber, int gtLength) {
            // Within this class the name, stage number and stage count are read only by the
            // heading line that itemsShow1 builds.
            this.mGTrainName = gtName;

            this.mGTNumber = gtNumber;
            this.mGTLength = gtLength;

            this.mNTValue = new string[2];
            this.mValueForGT = new GTrain.GTPair();
            // Created up front so callers can read mValueForDXF before any calculation; being a
            // struct created with new, it starts with every number zero and every string null.
            this.mValueForDXF = new GPValueForDXF();
        }
        /// <summary>
        /// 歯車対の名称の変更
        /// </summary>
        /// <param name="name">名称</param>
        internal void changeGTrainName(string name) {
            // Takes effect only at the next itemsShow1, which rebuilds the heading; text already
            // in mOutputText keeps the old name.
            mGTrainName = name;
        }
        /// <summary>
        /// 歯車対の段数の変更
        /// </summary>
        /// <param name="len">段数</param>
        internal void changeGTrainLength(int len) {
            // Like the name, the new count appears only when itemsShow1 next rebuilds the heading.
            mGTLength = len;
        }
        /// <summary>
        /// 基本項目の計算
        /// </summary>
        /// <param name="values">入力値</param>
        /// <returns>結果に対するコメント</returns>
        internal string calculate1(string[] values) {
            // Only calculate1 refreshes mValueFormat from the settings, so calculate2 to
            // calculate4 keep whatever format it last set, or "G7" if calculate1 has not run.
            string strOut = "";

            //出力値の桁数設定
            mValueFormat = GearsTrain.Properties.Settings.Default.prDisplayDigitsName
                           + GearsTrain.Properties.Settings.Default.prDisplayDigitsNum;
            
            //入力値の設定
            setInputValues1(values);

            //計算
            strOut = this.functionCalculate1();
            //項目の配列作成
            this.makeBasicItems1();
            // All three arrays must exist before their widths are measured below; the W array
            // fills the third, indented value column that itemsShow1 prints.
            this.makeBasicItems2();
            this.makeBasicItemsW();
            //項目長さの取得
            getItemNamesLength(ref mItemNames1);
            //値の長さの取得
            getItemValuesLength(mCaption1, 1);
            // Column captions are measured too, so a heading longer than every value still sets
            // the width; this caption overload accepts only columns 1 and 2.
            getItemValuesLength(mCaption2, 2);
            getItemValuesLength(ref mBasicItems1, 1);
            // Column 3 is charged to mLenValue1 plus the indent length. The order of these calls
            // does not matter, because each one can only raise a width.
            getItemValuesLength(ref mBasicItemsW, 3);
            getItemValuesLength(ref mBasicItems2, 2);

            return strOut;
        }
        /// <summary>
        /// 歯厚項目の計算
        /// </summary>
        /// <param name="values">入力値</param>
        /// <returns>結果に対するコメント</returns>
        internal string calculate2(string[] values) {
            // Unlike calculate1, this rereads no display format and builds no W array, since
            // itemsShow2 prints only two value columns.
            string strOut = "";

            //入力値の設定
            setInputValues2(values);
            
            //計算
            strOut = this.functionCalculate2();

            //配列
            this.makeWDmItems1();
            this.makeWDmItems2();
            //項目長さの取得
            this.getItemNamesLength(ref this.mItemNames2);
            //値の長さの取得
            this.getItemValuesLength(ref this.mWDmItems1, 1);
            this.getItemValuesLength(ref this.mWDmItems2, 2);
            
            return strOut;
        }
        /// <summary>
        /// 設計項目の計算
        /// </summary>
        /// <param name="values">入力値</param>
        /// <returns></returns>
        internal string calculate3(string[] values) {
            // Same flow as calculate1 for the design section, including a W array for the third
            // column.
            string strOut = "";

            //入力値の設定
            setInputValues3(values);
            
            //計算
            strOut = this.functionCalculate3();

            //配列
            this.makeDesignItems1();
            this.makeDesignItems2();
            this.makeDesignItemsW();
            //項目長さの取得
            this.getItemNamesLength(ref this.mItemNames3);
            //値の長さの取得
            this.getItemValuesLength(ref this.mDesignItems1, 1);
            // The design W values widen the first value column, as in calculate1.
            this.getItemValuesLength(ref this.mDesignItemsW, 3);
            this.getItemValuesLength(ref this.mDesignItems2, 2);
            
            return strOut;
        }
        /// <summary>
        /// 駆動項目の計算
        /// </summary>
        /// <param name="values">入力値</param>
        /// <returns>結果に対するコメント</returns>
        internal string calculate4(string[] values) {
            // Same flow again for the drive section; these widths also feed the shared fields, so
            // every section printed afterwards lines up.
            string strOut = "";

            //入力値の設定
            setInputValues4(values);
            
            //計算
            strOut = this.functionCalculate4();
            
            //配列
            this.makeDriveItems1();
            this.makeDriveItems2();
            this.makeDriveItemsW();
            //項目長さの取得
            this.getItemNamesLength(ref this.mItemNames4);
            //値の長さの取得
            this.getItemValuesLength(ref this.mDriveItems1, 1);
            this.getItemValuesLength(ref this.mDriveItemsW, 3);
            this.getItemValuesLength(ref this.mDriveItems2, 2);
            
            return strOut;
        }
        /// <summary>
        /// 表示画面用に基本項目配列を文字列に変換
        /// </summary>
        /// <returns>表示用の文章</returns>
        internal string itemsShow1() {
            // One extra row holds the column headings at index 0, so item i of mItemNames1 lands
            // at row i+1; for example, 10 items give 11 rows.
            int itemLength = this.mItemNames1.GetLength(0) + 1;
            string sendString;
            //配列作成
            string[] itemCaption = new string[itemLength];
            string[] itemsUnits = new string[itemLength];
            //項目配列の設定
            itemCaption[0] = GPair.mCaption0;
            // Header cells for the name and unit columns; the units column is never padded.
            itemsUnits[0] = GPair.mCaption3;
            for (int i = 1; i < itemLength; i++) {
                // Column 0 of mItemNames1 is the item name and column 1 is its unit.
                itemCaption[i] = mItemNames1[i - 1, 0];
                itemsUnits[i] = mItemNames1[i - 1, 1];
            }
            //項目の文字数でサイズ統一
            GCalcu.makeArraySameLength(ref itemCaption, mLenName);
            //値配列作成
            string[] caption1 = new string[itemLength];
            string[] caption2 = new string[itemLength];
            string[] captionW = new string[itemLength];
            caption1[0] = mCaption1;
            caption2[0] = mCaption2;
            // The W column has no heading, so its header cell is an empty string.
            captionW[0] = "";
            // Copying starts at index 1, after the headings; each value array must have no more
            // entries than mItemNames1 has rows, or CopyTo throws.
            this.mBasicItems1.CopyTo(caption1, 1);
            this.mBasicItems2.CopyTo(caption2, 1);
            this.mBasicItemsW.CopyTo(captionW, 1);
            //値の文字数の統一
            GCalcu.makeArraySameLength(ref caption1, mLenValue1);
            GCalcu.makeArraySameLength(ref caption2, mLenValue2);
            // The W column is laid out with the first column's width, the indent and the second
            // column's width, matching how getItemValuesLength measured column 3.
            GCalcu.makeArraySameLengthW(ref captionW, mLenValue1, mIndentW, mLenValue2);
            //文章作成
            string strName = this.mGTrainName;
            // Only an empty name is replaced by a dash, so the heading line never starts blank.
            if (strName == "") {
                strName = "―";
            }
            sendString = strName + "\u3000" + this.mGTNumber + "/" + this.mGTLength + "段" + Environment.NewLine;
            // The pair type name follows on its own line, then a blank line before the table.
            sendString += mGPTypeName + Environment.NewLine + Environment.NewLine;
            //項目名と項目の単位繋ぎ作成
            for (int i = 0; i < itemLength; i++) {
                // Row 0 is the column-heading row, so the section title goes between it and the
                // first item.
                if (i == 1) {
                    sendString += "　　１．基本項目" + Environment.NewLine;
                }
                // Each row joins name, value 1, value 2, W value and unit, with the unit left
                // unpadded as the last field.
                sendString += itemCaption[i] + caption1[i] + caption2[i] + captionW[i]
                              + itemsUnits[i] + Environment.NewLine;
            }
            //戻り値作成
            this.mOutputText = sendString;
            // Kept so itemsShow2 to itemsShow4 can append their sections to it.
            return sendString;
        }
        /// <summary>
        /// 表示画面用に歯厚項目配列を文字列に変換
        /// </summary>
        /// <returns></returns>
        internal string itemsShow2() {
            // No heading row here, because the column captions printed by itemsShow1 serve every
            // section, so rows map one to one onto mItemNames2.
            int itemLength = this.mItemNames2.GetLength(0);
            // Starts from whatever text is already stored, so calling this twice appends the
            // section twice.
            string sendString = this.mOutputText;
            //配列作成
            string[] itemCaption = new string[itemLength];
            string[] itemsUnits = new string[itemLength];
            for (int i = 0; i < itemLength; i++) {
                itemCaption[i] = this.mItemNames2[i, 0];
                itemsUnits[i] = this.mItemNames2[i, 1];
            }
            //項目の文字数でサイズ統一
            GCalcu.makeArraySameLength(ref itemCaption, this.mLenName);
            //値配列作成
            string[] caption1 = new string[itemLength];
            string[] caption2 = new string[itemLength];
            // Copying starts at index 0, since there is no heading row; arrays longer than
            // mItemNames2 make CopyTo throw.
            this.mWDmItems1.CopyTo(caption1, 0);
            this.mWDmItems2.CopyTo(caption2, 0);
            //値の文字数の統一
            GCalcu.makeArraySameLength(ref caption1, this.mLenValue1);
            // The shared widths keep this section aligned with columns already written, provided
            // no calculate call widened them after itemsShow1 ran.
            GCalcu.makeArraySameLength(ref caption2, this.mLenValue2);
            //文章作成
            sendString += Environment.NewLine + "　　２．歯厚項目" + Environment.NewLine;
            //項目名と項目の単位繋ぎ作成
            for (int i = 0; i < itemLength; i++) {
                // Only two value columns, because the thickness section has no W array.
                sendString += itemCaption[i] + caption1[i] + caption2[i] 
                              + itemsUnits[i] + Environment.NewLine;
            }
            //戻り値作成
            this.mOutputText = sendString;
            // Stored so the design and drive sections can append after this one.
            return sendString;
        }
        /// <summary>
        /// 表示画面用に設計項目配列を文字列に変換
        /// </summary>
        /// <returns></returns>
        internal string itemsShow3() {
            // Same layout as itemsShow2, plus the indented W column used by the design section.
            int itemLength = this.mItemNames3.GetLength(0);
            // Appends to the text built so far; itemsShow1 and itemsShow2 are expected to have run
            // first.
            string sendString = this.mOutputText;
            //配列作成
            string[] itemCaption = new string[itemLength];
            string[] itemsUnits = new string[itemLength];
            for (int i = 0; i < itemLength; i++) {
                itemCaption[i] = this.mItemNames3[i, 0];
                itemsUnits[i] = this.mItemNames3[i, 1];
            }
            //項目の文字数でサイズ統一
            GCalcu.makeArraySameLength(ref itemCaption, this.mLenName);
            //値配列作成
            string[] caption1 = new string[itemLength];
            string[] caption2 = new string[itemLength];
            string[] captionW = new string[itemLength];
            this.mDesignItems1.CopyTo(caption1, 0);
            this.mDesignItems2.CopyTo(caption2, 0);
            // All three value arrays share the row count of mItemNames3; a longer array makes
            // CopyTo throw.
            this.mDesignItemsW.CopyTo(captionW, 0);
            //値の文字数の統一
            GCalcu.makeArraySameLength(ref caption1, this.mLenValue1);
            GCalcu.makeArraySameLength(ref caption2, this.mLenValue2);
            // Padded like the W column in itemsShow1, so W values stay under the first value
            // column.
            GCalcu.makeArraySameLengthW(ref captionW, this.mLenValue1, mIndentW, this.mLenValue2);
            //文章作成
            sendString += Environment.NewLine + "　　３．設計項目" + Environment.NewLine;
            //項目名と項目の単位繋ぎ作成
            for (int i = 0; i < itemLength; i++) {
                // Rows join name, both values, W value and unit, in the same order as the basic
                // section.
                sendString += itemCaption[i] + caption1[i] + caption2[i] + captionW[i]
                              + itemsUnits[i] + Environment.NewLine;
            }
            //戻り値作成
            this.mOutputText = sendString;
            return sendString;
        }
        /// <summary>
        /// 表示画面用に駆動項目配列を文字列に変換
        /// </summary>
        /// <returns></returns>
        internal string itemsShow4() {
            // Same layout as itemsShow3, for the drive section.
            int itemLength = this.mItemNames4.GetLength(0);
            // This is the last section in the report; mOutputText holds the full report after it
            // returns.
            string sendString = this.mOutputText;
            //配列作成
            string[] itemCaption = new string[itemLength];
            string[] itemsUnits = new string[itemLength];
            for (int i = 0; i < itemLength; i++) {
                itemCaption[i] = this.mItemNames4[i, 0];
                itemsUnits[i] = this.mItemNames4[i, 1];
            }
            //項目の文字数でサイズ統一
            GCalcu.makeArraySameLength(ref itemCaption, this.mLenName);
            //値配列作成
            string[] caption1 = new string[itemLength];
            string[] caption2 = new string[itemLength];
            string[] captionW = new string[itemLength];
            this.mDriveItems1.CopyTo(caption1, 0);
            this.mDriveItems2.CopyTo(caption2, 0);
            this.mDriveItemsW.CopyTo(captionW, 0);
            //値の文字数の統一
            GCalcu.makeArraySameLength(ref caption1, this.mLenValue1);
            GCalcu.makeArraySameLength(ref caption2, this.mLenValue2);
            // The drive W values are padded with the same widths as in the other sections.
            GCalcu.makeArraySameLengthW(ref captionW, this.mLenValue1, mIndentW, this.mLenValue2);
            //文章作成
            sendString += Environment.NewLine + "　　４．駆動項目" + Environment.NewLine;
            //項目名と項目の単位繋ぎ作成
            for (int i = 0; i < itemLength; i++) {
                sendString += itemCaption[i] + caption1[i] + caption2[i] + captionW[i]
                              + itemsUnits[i] + Environment.NewLine;
            }
            //戻り値作成
            this.mOutputText = sendString;
            // The full report is kept in mOutputText until the next itemsShow1 replaces it.
            return sendString;
        }
        #endregion

        #region ヘルパーメソッド
        /// <summary>
        /// 項目名の最大文字数を取得
        /// </summary>
        /// <param name="items">項目名の配列</param>
        protected void getItemNamesLength(ref string[,] items) {
            // Collects column 0 of the two-dimensional array, the item names, so getMaxLength can
            // measure them; the units in column 1 are not measured.
            int itemLength = items.GetLength(0);
            string[] temp = new string[itemLength];
            for (int i=0; i<itemLength; i++) {
                temp[i] = items[i, 0];
            }
            // For example, if the longest name counts 12, the width becomes 13; names of 8 or
            // fewer still give 9, because getMaxLength never returns less than 8.
            int maxLength = getMaxLength(ref temp) + GPair.mMinimumSpace;
            // mLenName only grows, so after all four calculate calls it fits the longest name in
            // any section.
            if (this.mLenName < maxLength) {
                this.mLenName = maxLength;
            }
        }
        /// <summary>
        /// 値の最大文字数を取得
        /// </summary>
        /// <param name="caption">列名</param>
        /// <param name="column">列数</param>
        protected void getItemValuesLength(string caption, int column) {
            // A caption's width is its counted length plus the one-character gap, with no
            // 8-character floor, unlike values measured through getMaxLength.
            int length = GCalcu.countStringLength(caption) + GPair.mMinimumSpace;
            if (column == 1) {
                if (mLenValue1 < length) {
                    mLenValue1 = length;
                }
            } else if (column == 2) {
                if (mLenValue2 < length) {
                    mLenValue2 = length;
                }
            } else {
                // Any column other than 1 or 2 throws, including 3, since the W column has no
                // caption of its own.
                throw (new Exception("引数エラー"));
            }
        }
        /// <summary>
        /// 値の最大数文字列を取得
        /// </summary>
        /// <param name="items">値の配列</param>
        /// <param name="column">列番号</param>
        protected void getItemValuesLength(ref string[] items, int column) {
            // Values get the floor of 8 plus one gap, so the smallest width is 9.
            int maxLength = GPair.mMinimumSpace + getMaxLength(ref items);
            if (column == 1) {
                if (this.mLenValue1 < maxLength) {
                    this.mLenValue1 = maxLength;
                }
            } else if (column == 2) {
                if (this.mLenValue2 < maxLength) {
                    this.mLenValue2 = maxLength;
                }
            } else if (column == 3) {
                // W widths are charged to mLenValue1 after adding the counted length of mIndentW,
                // since makeArraySameLengthW receives mLenValue1 together with that indent.
                maxLength += GCalcu.countStringLength(mIndentW);
                if (this.mLenValue1 < maxLength) {
                    this.mLenValue1 = maxLength;
                }
            } else {
                // Column numbers outside 1 to 3 throw.
                throw (new Exception("引数エラー"));
            }
        }
        /// <summary>
        /// 表示する値の最大文字数を取得
        /// </summary>
        /// <param name="names">表示する値の配列</param>
        /// <returns>最大文字数(最低8文字)</returns>
        protected int getMaxLength(ref string[] names) {
            int tempLen;
            // Starts at zero, so an empty array leaves it at zero and the floor below returns 8.
            int maxLen = 0;
            foreach (string s in names) {
                // Lengths are counted with GCalcu.countStringLength rather than string.Length, so
                // widths follow that method's counting rules.
                tempLen = GCalcu.countStringLength(s);
                if(tempLen > maxLen) {
                    maxLen = tempLen;
                }
            }
            // The floor keeps short columns from shrinking below 8; for example, all values of
            // length 5 still give 8.
            if (maxLen < 8) {
                maxLen = 8;
            }
            return maxLen;
        }
        #endregion

        #region struct
        /// <summary>
        /// (GPair)DXF出力用構造体
        /// </summary>
        internal struct GPValueForDXF{
            /// <summary>
            /// Filled field by field through mValueForDXF; because it is a struct, assigning it
            /// elsewhere copies the values rather than sharing them.
            /// </summary>
            internal GTrain.PairType Type;
            internal double Mn, Mt;
            internal double Alphan, Alphat;
            internal double Beta;
            internal string Hand1, Hand2;
            internal double A1, A2;
            internal double _A1, _A2;
            internal int Z1, Z2;
            internal double Xn1, Xn2;
            internal double Ha1, Ha2;
            internal double Hf1, Hf2;
            internal double B1, B2;
            internal double D1, D2;
            internal double Da1, Da2;
            internal double Df1, Df2;
            internal double Db1, Db2;
            internal double PAngt1, PAngt2;
            internal double _St1, _St2;
            internal string ParaC;
            internal double Sigma;
            internal double Re1, Re2;
            internal double Delta1, Delta2;
            internal double Deltaa1, Deltaa2;
            internal double Deltaf1, Deltaf2;
            internal double Rbv1, Rbv2;
            internal double La1, La2;
            internal double Lai1, Lai2;
        }

        #endregion
    }
}
