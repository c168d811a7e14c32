/*
 * Builds the display rows for a spur gear pair. It reuses the calculation state it inherits from
 * GPHelical and only supplies spur-specific label tables and the code that turns numbers into
 * strings. The constructor installs four label/unit tables into the inherited mItemNames1..4
 * fields. Each make* override then allocates a string array with the same row count as one of
 * those tables and fills it from inherited numeric fields, so row i of a value array lines up with
 * row i of its label table. Each override reads whatever values those fields hold when it is
 * called.
 */
using System;

namespace GearsTrain
{
    /// <summary>
    /// Spur-pair variant of GPHelical. It overrides only the label tables and the item-building
    /// hooks, and keeps the inherited fields and calculation state.
    /// </summary>
    internal class GPSpur:GPHelical
    {
        /// <summary>
        /// Label tables for the spur pair, one per output section. Each row holds a label in column
        /// 0 and its unit in column 1, and the constructor hands them to the base-class
        /// mItemNames1..4 fields.
        /// </summary>
        private string[,] mItemNamesSpur1;
        private string[,] mItemNamesSpur2;
        private string[,] mItemNamesSpur3;
        private string[,] mItemNamesSpur4;

        /// <summary>
        /// The name, number and length arguments go to the base constructor unchanged; this body
        /// only adds the spur-specific tables and type settings.
        /// </summary>
        internal GPSpur(String gtName, int gtNumber, int gtLength)
            : base(gtName,gtNumber,gtLength)
        {
            // Basic-dimension labels, 30 rows, indexed 0 to 29 by makeBasicItems1, makeBasicItems2
            // and makeBasicItemsW. In the last two rows the opening parenthesis sits in the label
            // and the closing one in the unit, so the two columns read together as one bracketed
            // item.
            this.mItemNamesSpur1 = new string[,]
            {
                { "モジュール", "ｍｍ" },
                { "圧力角", "°" },
                { "歯末のたけ係数", "―" },
                { "歯元のたけ係数", "―" },
                { "歯底すみ肉半径係数", "―" },
                { "歯\u3000数", "―" },
                { "転位係数", "―" },
                { "歯\u3000幅", "ｍｍ" },
                { "有効歯幅", "ｍｍ" },
                { "基準円直径", "ｍｍ" },
                { "基礎円直径", "ｍｍ" },
                { "ピッチ", "ｍｍ" },
                { "ピッチ角", "°" },
                { "歯\u3000厚", "ｍｍ" },
                { "頂部幅", "ｍｍ" },
                { "歯たけ", "ｍｍ" },
                { "歯末のたけ", "ｍｍ" },
                { "歯元のたけ", "ｍｍ" },
                { "歯底すみ肉半径", "ｍｍ" },
                { "歯先円直径", "ｍｍ" },
                { "歯底円直径", "ｍｍ" },
                { "かみ合い圧力角", "°" },
                { "中心距離修正係数", "―" },
                { "中心距離", "ｍｍ" },
                { "かみ合いピッチ円直径", "ｍｍ" },
                { "頂げき", "ｍｍ" },
                { "かみ合い歯たけ", "ｍｍ" },
                { "かみ合い率", "―" },
                { "（計算またぎ歯数", "―）" },
                { "（計算オーバ玉直径", "ｍｍ）" }
            };

            // Six label/unit rows for the second section; no make* method in this class fills
            // values for it.
            this.mItemNamesSpur2 = new string[,]
            {
                { "弦高さ", "ｍｍ" },
                { "弦歯厚", "ｍｍ" },
                { "またぎ歯数", "―" },
                { "またぎ歯厚", "ｍｍ" },
                { "オーバ玉直径", "ｍｍ" },
                { "オーバ玉寸法", "ｍｍ" }
            };

            // Design-item labels, 17 rows, indexed 0 to 16 by makeDesignItems1, makeDesignItems2
            // and makeDesignItemsW. The trailing comma after the last row is legal in a C# array
            // initializer and adds no row.
            this.mItemNamesSpur3 = new string[,]
            {
                { "歯厚増減量", "ｍｍ" },
                { "設計歯厚", "ｍｍ" },
                { "設計頂部幅", "ｍｍ" },
                { "設計弦歯厚", "ｍｍ" },
                { "設計またぎ歯厚", "ｍｍ" },
                { "設計オーバ玉寸法", "ｍｍ" },
                { "中心距離増減量", "ｍｍ" },
                { "設計中心距離", "ｍｍ" },
                { "設計かみ合い圧力角", "°" },
                { "設計かみ合いピッチ円直径", "ｍｍ" },
                { "設計頂げき", "ｍｍ" },
                { "設計かみ合い歯たけ", "ｍｍ" },
                { "設計かみ合い率", "―" },
                { "円周方向バックラッシ", "ｍｍ" },
                { "法線方向バックラッシ", "ｍｍ" },
                { "角度バックラッシ", "°" },
                { "半径方向の遊び", "ｍｍ" },
            };

            // Drive and strength labels, 14 rows, indexed 0 to 13 by makeDriveItems1,
            // makeDriveItems2 and makeDriveItemsW.
            this.mItemNamesSpur4 = new string[,]
            {
                { "回転数", "ｍｉｎ⁻¹" },
                { "かみ合いピッチ円周速度", "ｍｍ/ｓ" },
                { "摩擦係数", "―" },
                { "歯車軸直径平均", "ｍｍ" },
                { "かみ合い効率", "―" },
                { "軸効率", "―" },
                { "伝達効率", "―" },
                { "トルク", "Ｎ・ｍｍ" },
                { "かみ合いピッチ円接線力", "Ｎ" },
                { "半径方向力", "Ｎ" },
                { "歯元曲げ応力", "ＭＰａ" },
                { "材料名", "―" },
                { "材料の許容歯元曲げ応力", "ＭＰａ" },
                { "曲げ強さ安全率", "―" }
            };

            // Marks this instance as a spur pair and sets its display name, overriding what the
            // base constructor set.
            this.mGPtype = GTrain.PairType.Spur;
            this.mGPTypeName = "平歯車対";

            // The make* methods size their arrays from these base fields, so the spur tables must
            // be in place before any of them runs.
            this.mItemNames1 = this.mItemNamesSpur1;
            this.mItemNames2 = this.mItemNamesSpur2;
            this.mItemNames3 = this.mItemNamesSpur3;
            this.mItemNames4 = this.mItemNamesSpur4;
        }

        protected override void makeBasicItems1()
        {
            // Allocates 30 entries to match mItemNamesSpur1. The index written on each line below
            // must stay in step with the row order of that table.
            this.mBasicItems1 = new string[this.mItemNames1.GetLength(0)];

            // Rows 0 to 7 use default ToString, while rows 9 onward use mValueFormat, so these
            // first values are not forced to the shared number format.
            this.mBasicItems1[0] = this.mMn1.ToString();
            this.mBasicItems1[1] = this.mAlphan1.ToString();
            this.mBasicItems1[2] = this.mHac1.ToString();
            this.mBasicItems1[3] = this.mHfc1.ToString();
            this.mBasicItems1[4] = this.mRfc1.ToString();
            this.mBasicItems1[5] = this.mZ1.ToString();
            this.mBasicItems1[6] = this.mXn1.ToString();
            this.mBasicItems1[7] = this.mB1.ToString();
            // Row 8 is blank for each gear because that value belongs to the pair and appears in
            // makeBasicItemsW instead.
            this.mBasicItems1[8] = "";
            this.mBasicItems1[9] = this.mD1.ToString(mValueFormat);
            this.mBasicItems1[10] = this.mDb1.ToString(mValueFormat);
            this.mBasicItems1[11] = this.mPn1.ToString(mValueFormat);
            this.mBasicItems1[12] = this.mPAngt1.ToString(mValueFormat);
            this.mBasicItems1[13] = this.mSn1.ToString(mValueFormat);
            this.mBasicItems1[14] = this.mSan1.ToString(mValueFormat);
            this.mBasicItems1[15] = this.mH1.ToString(mValueFormat);
            this.mBasicItems1[16] = this.mHa1.ToString(mValueFormat);
            this.mBasicItems1[17] = this.mHf1.ToString(mValueFormat);
            this.mBasicItems1[18] = this.mRf1.ToString(mValueFormat);
            this.mBasicItems1[19] = this.mDa1.ToString(mValueFormat);
            this.mBasicItems1[20] = this.mDf1.ToString(mValueFormat);

            // Rows 21 to 23 are pair-level values filled in makeBasicItemsW, so both gear columns
            // leave them empty.
            this.mBasicItems1[21] = "";
            this.mBasicItems1[22] = "";
            this.mBasicItems1[23] = "";
            this.mBasicItems1[24] = this.mDw1.ToString(mValueFormat);
            this.mBasicItems1[25] = this.mC1.ToString(mValueFormat);

            // Rows 26 and 27 are also pair-level and left empty here.
            this.mBasicItems1[26] = "";
            this.mBasicItems1[27] = "";
            // The last two rows take m_Zm1 and m_Dp1, the fields matching the bracketed labels at
            // the end of mItemNamesSpur1.
            this.mBasicItems1[28] = this.m_Zm1.ToString(mValueFormat);
            this.mBasicItems1[29] = this.m_Dp1.ToString(mValueFormat);
        }

        protected override void makeBasicItems2()
        {
            // Sized from mItemNames1, like gear 1, so both gear columns have 30 rows. Each index
            // is filled or left blank exactly as in makeBasicItems1, using the gear-2 fields.
            this.mBasicItems2 = new string[this.mItemNames1.GetLength(0)];

            this.mBasicItems2[0] = this.mMn2.ToString();
            this.mBasicItems2[1] = this.mAlphan2.ToString();
            this.mBasicItems2[2] = this.mHac2.ToString();
            this.mBasicItems2[3] = this.mHfc2.ToString();
            this.mBasicItems2[4] = this.mRfc2.ToString();
            this.mBasicItems2[5] = this.mZ2.ToString();
            this.mBasicItems2[6] = this.mXn2.ToString();
            this.mBasicItems2[7] = this.mB2.ToString();
            this.mBasicItems2[8] = "";
            this.mBasicItems2[9] = this.mD2.ToString(mValueFormat);
            this.mBasicItems2[10] = this.mDb2.ToString(mValueFormat);
            this.mBasicItems2[11] = this.mPn2.ToString(mValueFormat);
            this.mBasicItems2[12] = this.mPAngt2.ToString(mValueFormat);
            this.mBasicItems2[13] = this.mSn2.ToString(mValueFormat);
            this.mBasicItems2[14] = this.mSan2.ToString(mValueFormat);
            this.mBasicItems2[15] = this.mH2.ToString(mValueFormat);
            this.mBasicItems2[16] = this.mHa2.ToString(mValueFormat);
            this.mBasicItems2[17] = this.mHf2.ToString(mValueFormat);
            this.mBasicItems2[18] = this.mRf2.ToString(mValueFormat);
            this.mBasicItems2[19] = this.mDa2.ToString(mValueFormat);
            this.mBasicItems2[20] = this.mDf2.ToString(mValueFormat);

            this.mBasicItems2[21] = "";
            this.mBasicItems2[22] = "";
            this.mBasicItems2[23] = "";
            this.mBasicItems2[24] = this.mDw2.ToString(mValueFormat);
            this.mBasicItems2[25] = this.mC2.ToString(mValueFormat);
            this.mBasicItems2[26] = "";
            this.mBasicItems2[27] = "";
            this.mBasicItems2[28] = this.m_Zm2.ToString(mValueFormat);
            this.mBasicItems2[29] = this.m_Dp2.ToString(mValueFormat);
        }

        protected override void makeBasicItemsW()
        {
            // The pair column fills only rows 8, 21, 22, 23, 26 and 27. Checked against the two
            // gear methods, every one of the 30 rows is filled either in both gear columns or in
            // this one, never in both places.
            this.mBasicItemsW = new string[this.mItemNames1.GetLength(0)];

            this.mBasicItemsW[0] = "";
            this.mBasicItemsW[1] = "";
            this.mBasicItemsW[2] = "";
            this.mBasicItemsW[3] = "";
            this.mBasicItemsW[4] = "";
            this.mBasicItemsW[5] = "";
            this.mBasicItemsW[6] = "";
            this.mBasicItemsW[7] = "";
            // mBw uses default ToString, like the per-gear input rows 0 to 7, rather than
            // mValueFormat.
            this.mBasicItemsW[8] = this.mBw.ToString();
            this.mBasicItemsW[9] = "";
            this.mBasicItemsW[10] = "";
            this.mBasicItemsW[11] = "";
            this.mBasicItemsW[12] = "";
            this.mBasicItemsW[13] = "";
            this.mBasicItemsW[14] = "";
            this.mBasicItemsW[15] = "";
            this.mBasicItemsW[16] = "";
            this.mBasicItemsW[17] = "";
            this.mBasicItemsW[18] = "";
            this.mBasicItemsW[19] = "";
            this.mBasicItemsW[20] = "";
            this.mBasicItemsW[21] = this.mAlphawt.ToString(mValueFormat);
            this.mBasicItemsW[22] = this.mY.ToString(mValueFormat);
            this.mBasicItemsW[23] = this.mA.ToString(mValueFormat);
            this.mBasicItemsW[24] = "";
            this.mBasicItemsW[25] = "";
            this.mBasicItemsW[26] = this.mHw.ToString(mValueFormat);
            this.mBasicItemsW[27] = this.mEpsia.ToString(mValueFormat);
            this.mBasicItemsW[28] = "";
            this.mBasicItemsW[29] = "";
        }

        protected override void makeDesignItems1()
        {
            // Allocates 17 entries to match mItemNamesSpur3. Row 0 uses default ToString, while
            // the other filled rows use mValueFormat.
            this.mDesignItems1 = new string[this.mItemNames3.GetLength(0)];

            this.mDesignItems1[0] = this.mDeltaSt1.ToString();
            this.mDesignItems1[1] = this.m_Sn1.ToString(mValueFormat);
            this.mDesignItems1[2] = this.m_San1.ToString(mValueFormat);
            this.mDesignItems1[3] = this.m_Sbar1.ToString(mValueFormat);
            this.mDesignItems1[4] = this.m_W1.ToString(mValueFormat);
            this.mDesignItems1[5] = this.m_Dm1.ToString(mValueFormat);
            // Rows 6 to 8, 11 to 14 and 16 are pair-level and filled in makeDesignItemsW. Rows 9,
            // 10 and 15 stay per gear.
            this.mDesignItems1[6] = "";
            this.mDesignItems1[7] = "";
            this.mDesignItems1[8] = "";
            this.mDesignItems1[9] = this.m_Dw1.ToString(mValueFormat);
            this.mDesignItems1[10] = this.m_C1.ToString(mValueFormat);
            this.mDesignItems1[11] = "";
            this.mDesignItems1[12] = "";
            this.mDesignItems1[13] = "";
            this.mDesignItems1[14] = "";
            this.mDesignItems1[15] = this.mJtheta1.ToString(mValueFormat);
            this.mDesignItems1[16] = "";
        }

        protected override void makeDesignItems2()
        {
            // Mirrors makeDesignItems1 index for index, using the gear-2 fields.
            this.mDesignItems2 = new string[this.mItemNames3.GetLength(0)];

            this.mDesignItems2[0] = this.mDeltaSt2.ToString();
            this.mDesignItems2[1] = this.m_Sn2.ToString(mValueFormat);
            this.mDesignItems2[2] = this.m_San2.ToString(mValueFormat);
            this.mDesignItems2[3] = this.m_Sbar2.ToString(mValueFormat);
            this.mDesignItems2[4] = this.m_W2.ToString(mValueFormat);
            this.mDesignItems2[5] = this.m_Dm2.ToString(mValueFormat);
            this.mDesignItems2[6] = "";
            this.mDesignItems2[7] = "";
            this.mDesignItems2[8] = "";
            this.mDesignItems2[9] = this.m_Dw2.ToString(mValueFormat);
            this.mDesignItems2[10] = this.m_C2.ToString(mValueFormat);
            this.mDesignItems2[11] = "";
            this.mDesignItems2[12] = "";
            this.mDesignItems2[13] = "";
            this.mDesignItems2[14] = "";
            this.mDesignItems2[15] = this.mJtheta2.ToString(mValueFormat);
            this.mDesignItems2[16] = "";
        }

        protected override void makeDesignItemsW()
        {
            // Fills exactly the rows the gear columns leave blank: 6 to 8, 11 to 14 and 16. Rows 0
            // to 5, 9, 10 and 15 stay empty, so each of the 17 rows is filled on one side only.
            this.mDesignItemsW = new string[this.mItemNames3.GetLength(0)];

            this.mDesignItemsW[0] = "";
            this.mDesignItemsW[1] = "";
            this.mDesignItemsW[2] = "";
            this.mDesignItemsW[3] = "";
            this.mDesignItemsW[4] = "";
            this.mDesignItemsW[5] = "";
            // mDeltaA uses default ToString, like mDeltaSt1 and mDeltaSt2 in row 0 of the gear
            // columns.
            this.mDesignItemsW[6] = this.mDeltaA.ToString();
            this.mDesignItemsW[7] = this.m_A.ToString(mValueFormat);
            this.mDesignItemsW[8] = this.m_Alphawt.ToString(mValueFormat);
            this.mDesignItemsW[9] = "";
            this.mDesignItemsW[10] = "";
            this.mDesignItemsW[11] = this.m_Hw.ToString(mValueFormat);
            this.mDesignItemsW[12] = this.m_Epsia.ToString(mValueFormat);
            this.mDesignItemsW[13] = this.mJt.ToString(mValueFormat);
            this.mDesignItemsW[14] = this.mJn.ToString(mValueFormat);
            this.mDesignItemsW[15] = "";
            this.mDesignItemsW[16] = this.mJr.ToString(mValueFormat);
        }

        protected override void makeDriveItems1()
        {
            // Allocates 14 entries to match mItemNamesSpur4. Each gear fills rows 0, 7 and 10 to
            // 13; rows 1 to 6, 8 and 9 belong to the pair column.
            this.mDriveItems1 = new string[this.mItemNames4.GetLength(0)];

            this.mDriveItems1[0] = this.mN1.ToString(mValueFormat);
            this.mDriveItems1[1] = "";
            this.mDriveItems1[2] = "";
            this.mDriveItems1[3] = "";
            this.mDriveItems1[4] = "";
            this.mDriveItems1[5] = "";
            this.mDriveItems1[6] = "";
            this.mDriveItems1[7] = this.mT1.ToString(mValueFormat);
            this.mDriveItems1[8] = "";
            this.mDriveItems1[9] = "";
            this.mDriveItems1[10] = this.mSigmaf1.ToString(mValueFormat);
            // The material name is copied as-is. An empty name becomes a full-width space, so this
            // row never holds the empty string that marks inapplicable rows elsewhere. A null name
            // fails the equality check and is stored as null.
            this.mDriveItems1[11] = this.mMate1;
            if (this.mMate1 == "")
            {
                this.mDriveItems1[11] = "　";
            }
            this.mDriveItems1[12] = this.mSigmafp1.ToString(mValueFormat);
            this.mDriveItems1[13] = this.mSF1.ToString(mValueFormat);
        }

        protected override void makeDriveItems2()
        {
            // Mirrors makeDriveItems1 index for index, using the gear-2 fields and mMate2.
            this.mDriveItems2 = new string[this.mItemNames4.GetLength(0)];

            this.mDriveItems2[0] = this.mN2.ToString(mValueFormat);
            this.mDriveItems2[1] = "";
            this.mDriveItems2[2] = "";
            this.mDriveItems2[3] = "";
            this.mDriveItems2[4] = "";
            this.mDriveItems2[5] = "";
            this.mDriveItems2[6] = "";
            this.mDriveItems2[7] = this.mT2.ToString(mValueFormat);
            this.mDriveItems2[8] = "";
            this.mDriveItems2[9] = "";
            this.mDriveItems2[10] = this.mSigmaf2.ToString(mValueFormat);
            this.mDriveItems2[11] = this.mMate2;
            // Same empty-name substitution as for gear 1. For example, mMate2 equal to "" leaves a
            // single full-width space in row 11.
            if (this.mMate2 == "")
            {
                this.mDriveItems2[11] = "　";
            }
            this.mDriveItems2[12] = this.mSigmafp2.ToString(mValueFormat);
            this.mDriveItems2[13] = this.mSF2.ToString(mValueFormat);
        }

        protected override void makeDriveItemsW()
        {
            // Fills rows 1 to 6, 8 and 9 and leaves rows 0, 7 and 10 to 13 to the gear columns, so
            // the 14 rows are split between the two sides with no overlap.
            this.mDriveItemsW = new string[this.mItemNames4.GetLength(0)];

            this.mDriveItemsW[0] = "";
            this.mDriveItemsW[1] = this.mVw.ToString(mValueFormat);
            // mMu and mDshaft use default ToString rather than mValueFormat, unlike the other
            // filled rows in this column.
            this.mDriveItemsW[2] = this.mMu.ToString();
            this.mDriveItemsW[3] = this.mDshaft.ToString();
            this.mDriveItemsW[4] = this.mEffiw.ToString(mValueFormat);
            this.mDriveItemsW[5] = this.mEffiShaft.ToString(mValueFormat);
            this.mDriveItemsW[6] = this.mEffiTotal.ToString(mValueFormat);
            this.mDriveItemsW[7] = "";
            this.mDriveItemsW[8] = this.mFwt.ToString(mValueFormat);
            this.mDriveItemsW[9] = this.mFwr.ToString(mValueFormat);

            // Rows 10 to 13 hold per-gear stress, material and safety values, so the pair column
            // leaves them empty.
            this.mDriveItemsW[10] = "";
            this.mDriveItemsW[11] = "";
            this.mDriveItemsW[12] = "";
            this.mDriveItemsW[13] = "";
        }

    }
}
