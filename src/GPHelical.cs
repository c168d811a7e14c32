/*
 * Holds the inputs and results of one helical gear pair in the normal system, and turns entered
 * strings into geometry, tooth-thickness measurements, backlash, forces, efficiency and bending
 * stress. The four setInputValues methods parse string arrays into protected fields. The four
 * functionCalculate stages read those fields and each other's results, so they must run in order:
 * stage 1 builds the base geometry, stage 2 the measurement values from the entered span counts
 * and ball diameters, stage 3 the design thickness, design center distance and backlash, and stage
 * 4 the speeds, torque, forces and strength. Stages 3 and 4 also copy values into mValueForDXF and
 * mValueForGT, and stage 4 writes into mNTValue. The make*Items methods then format the fields
 * into string arrays whose positions match the rows of the four name tables, split into a gear 1
 * column, a gear 2 column and a shared column.
 */
using System;

namespace GearsTrain
{
    /// <summary>
    /// 歯直角方式はすば歯車対
    /// </summary>
    internal class GPHelical : GPair
    {
        // (A) 歯車１か２が共通の値 ///////////////////////////////////////////////////////
        protected double mMn1;
        /// <summary>
        /// The (A) fields come in pairs per gear. setInputValues1 copies gear 1's module, pressure
        /// angle, addendum, dedendum and fillet coefficients and helix angle into gear 2's fields,
        /// so once inputs are set each "2" copy of those equals the "1" value.
        /// </summary>
        protected double mMn2;
        /// <summary>
        /// The transverse module and transverse pressure angle are not inputs: functionCalculate1
        /// writes the same Ba_Transverse results into both gears' fields, with the angle stored in
        /// degrees.
        /// </summary>
        protected double mMt1;
        protected double mMt2;
        protected double mAlphan1;
        protected double mAlphan2;
        protected double mAlphat1;
        protected double mAlphat2;
        protected double mHac1;
        protected double mHac2;
        protected double mHfc1;
        protected double mHfc2;
        protected double mRfc1;
        protected double mRfc2;
        protected double mBeta1;
        protected double mBeta2;
        /// <summary>
        /// The hand text is kept exactly as entered and is only copied to the display items and the
        /// DXF values; no formula here reads it.
        /// </summary>
        protected string mHand1;
        protected string mHand2;
        // 入力値
        protected int mZ1;
        protected int mZ2;
        /// <summary>
        /// The virtual tooth counts come from Ba_Zv using the tooth count and helix angle. They
        /// feed the normal-plane work: the shift check, chordal thickness, ball diameter, design
        /// chordal thickness and efficiency.
        /// </summary>
        protected double mZv1;
        protected double mZv2;
        protected double mXn1;
        protected double mXn2;
        /// <summary>
        /// The transverse shift coefficients are derived by Ba_Transverse and are only displayed;
        /// every formula below uses the normal coefficients mXn1 and mXn2.
        /// </summary>
        protected double mXt1;
        protected double mXt2;
        protected double mB1;
        protected double mB2;
        // 計算値
        protected double mBw;
        // (B) 駆動歯車かば歯車の値 /////////////////////////////////////////////////////////////////
        protected double mD1;
        /// <summary>
        /// The (B) values are filled in functionCalculate1 in dependency order, so each one is
        /// valid only after that stage has run.
        /// </summary>
        protected double mD2;
        protected double mDb1;
        protected double mDb2;
        protected double mPz1;
        protected double mPz2;
        protected double mPn1;
        protected double mPn2;
        protected double mPt1;
        protected double mPt2;
        protected double mPAngt1;
        protected double mPAngt2;
        protected double mSn1;
        protected double mSn2;
        protected double mSt1;
        protected double mSt2;
        protected double mSan1;
        protected double mSan2;
        protected double mH1;
        protected double mH2;
        protected double mHa1;
        protected double mHa2;
        protected double mHf1;
        protected double mHf2;
        protected double mRf1;
        protected double mRf2;
        protected double mDa1;
        protected double mDa2;
        protected double mDf1;
        protected double mDf2;
        /// <summary>
        /// Holds degrees; the radian value it is derived from exists only as a local in
        /// functionCalculate1.
        /// </summary>
        protected double mAlphawt;
        /// <summary>
        /// mY and mA come together from Ba_A. mA is the base center distance from which
        /// functionCalculate3 derives the design center distance m_A.
        /// </summary>
        protected double mY;
        protected double mA;
        protected double mDw1;
        protected double mDw2;
        protected double mC1;
        protected double mC2;
        protected double mHw;
        protected double mEpsia;
        protected double mEpsib;
        /// <summary>
        /// The total contact ratio is the plain sum of the transverse and overlap ratios above it.
        /// </summary>
        protected double mEpsic;
        /// <summary>
        /// These four are computed suggestions from Ba_Zm and Ba_Dp, shown only in rows 39 and 40.
        /// The measurement formulas in functionCalculate2 use the entered mZm and mDp instead.
        /// </summary>
        protected double m_Zm1;
        protected double m_Zm2;
        protected double m_Dp1;
        protected double m_Dp2;
        // 入力値
        protected double mHbar1;
        /// <summary>
        /// mHbar and mSbar are outputs of Th_Sbar even though they sit under the input heading, and
        /// mW and mDm are computed as well. The entered values in this block are mZm1/mZm2 (integer
        /// span tooth counts) and mDp1/mDp2 (ball diameters).
        /// </summary>
        protected double mHbar2;
        protected double mSbar1;
        protected double mSbar2;
        protected int mZm1;
        protected int mZm2;
        protected double mW1;
        protected double mW2;
        protected double mDp1;
        protected double mDp2;
        protected double mDm1;
        protected double mDm2;
        // (C) 設計変数 ////////////////////////////////////////////////////////////////
        protected double mDeltaSt1;
        /// <summary>
        /// mDeltaSt1, mDeltaSt2 and mDeltaA are the entered design changes from setInputValues3.
        /// Every other (C) field is computed from them in functionCalculate3.
        /// </summary>
        protected double mDeltaSt2;
        protected double m_St1;
        protected double m_St2;
        protected double m_Sn1;
        protected double m_Sn2;
        protected double m_San1;
        protected double m_San2;
        protected double m_Sbar1;
        protected double m_Sbar2;
        protected double m_W1;
        protected double m_W2;
        protected double m_Dm1;
        protected double m_Dm2;
        protected double mDeltaA;
        protected double m_A;
        protected double m_Alphawt;
        protected double m_Dw1;
        protected double m_Dw2;
        protected double m_C1;
        protected double m_C2;
        protected double m_Hw;
        protected double m_Epsia;
        protected double m_Epsic;
        /// <summary>
        /// mJt, mJn and mJr are taken straight from De_J. mJtheta1 and mJtheta2 are De_J's angular
        /// results converted to degrees. Together they fill design rows 15 to 18.
        /// </summary>
        protected double mJt;
        protected double mJn;
        protected double mJtheta1;
        protected double mJtheta2;
        protected double mJr;
        // (D) 駆動装置班の値 //////////////////////////////////////
        // 入力値
        protected double mN1;
        // 計算値
        protected double mN2;
        /// <summary>
        /// mN1, mT1, mMu and mDshaft are entered through setInputValues4. mN2, mVw, the
        /// efficiencies, mT2 and the three force components are produced by functionCalculate4.
        /// </summary>
        protected double mVw;
        // 入力値
        protected double mT1;
        protected double mMu;
        protected double mDshaft;
        // 計算値
        protected double mEffiw;
        protected double mEffiShaft;
        protected double mEffiTotal;
        protected double mT2;
        protected double mFwt;
        protected double mFwx;
        protected double mFwr;
        // (E) 歯元曲げ応力度
        // 入力値
        protected string mMate1;
        /// <summary>
        /// The material names are free text used only for display. The allowable stresses are
        /// handed to GCalcuStrength, which returns the bending stress and safety factor per gear.
        /// </summary>
        protected string mMate2;
        protected double mSigmafp1;
        protected double mSigmafp2;
        // 計算値
        protected double mSigmaf1;
        protected double mSigmaf2;
        protected double mSF1;
        protected double mSF2;
        // ///////////////////////////////////////////
        protected double mRadAlphan;
        /// <summary>
        /// These radian copies of the normal pressure angle, helix angle and transverse pressure
        /// angle are set once in functionCalculate1 and reused by every later stage. On a fresh
        /// object they hold their default 0.0 until that stage runs.
        /// </summary>
        protected double mRadBeta;
        protected double mRadAlphat;
        // ///////////////////////////
        // 名称、単位ごとの配列
        // ///////////////////////////
        // 基本緒量の配列
        private string[,] mItemNamesHeli1 = new string[,] {
            { "歯直角モジュール", "ｍｍ" },              // 0
            { "正面モジュール", "ｍｍ" },                // 1
            { "歯直角圧力角", "°" },                    // 2
            { "正面圧力角", "°" },                      // 3
            { "歯末のたけ係数", "―" },                  // 4
            { "歯元のたけ係数", "―" },                  // 5
            { "歯底すみ肉半径係数", "―" },              // 6
            { "ねじれ角", "°" },                        // 7
            { "ねじれ方向", "―" },                      // 8
            { "歯　数", "―" },                          // 9
            { "相当平歯車歯数", "―" },                  // 10
            { "歯直角転位係数", "―" },                  // 11
            { "正面転位係数", "―" },                    // 12
            { "歯　幅", "ｍｍ" },                        // 13
            { "有効歯幅", "ｍｍ" },                      // 14
            { "基準円直径", "ｍｍ" },                    // 15
            { "基礎円直径", "ｍｍ" },                    // 16
            { "リード", "ｍｍ" },                        // 17
            { "歯直角ピッチ", "ｍｍ" },                  // 18
            { "正面ピッチ", "ｍｍ" },                    // 19
            { "正面ピッチ角", "°" },                    // 20
            { "歯直角歯厚", "ｍｍ" },                    // 21
            { "正面歯厚", "ｍｍ" },                      // 22
            { "頂部幅", "ｍｍ" },                        // 23
            { "歯たけ", "ｍｍ" },                        // 24
            { "歯末のたけ", "ｍｍ" },                    // 25
            { "歯元のたけ", "ｍｍ" },                    // 26
            { "歯底すみ肉半径", "ｍｍ" },                // 27
            { "歯先円直径", "ｍｍ" },                    // 28
            { "歯底円直径", "ｍｍ" },                    // 29
            { "正面かみ合い圧力角", "°" },              // 30
            { "中心距離修正係数", "―" },                // 31
            { "中心距離", "ｍｍ" },                      // 32
            { "かみ合いピッチ円直径", "ｍｍ" },          // 33
            { "頂げき", "ｍｍ" },                        // 34
            { "かみ合い歯たけ", "ｍｍ" },                // 35
            { "正面かみ合い率", "―" },                  // 36
            { "重なりかみ合い率", "―" },                // 37
            { "全かみ合い率", "―" },                    // 38
            { "（計算またぎ歯数", "―）" },              // 39
            { "（計算オーバ玉直径", "ｍｍ）" },          // 40
        };
        // 歯厚測定値の配列
        private string[,] mItemNamesHeli2 = new string[,] {
            { "弦高さ", "ｍｍ" },                        // 0
            { "歯直角弦歯厚", "ｍｍ" },                  // 1
            { "またぎ歯数", "―" },                      // 2
            { "またぎ歯厚", "ｍｍ" },                    // 3
            { "オーバ玉直径", "ｍｍ" },                  // 4
            { "オーバ玉寸法", "ｍｍ" },                  // 5
        };
        // 設計変数の配列
        private string[,] mItemNamesHeli3 = new string[,] {
            { "正面歯厚増減量", "ｍｍ" },                // 0
            { "設計正面歯厚", "ｍｍ" },                  // 1
            { "設計歯直角歯厚", "ｍｍ" },                // 2
            { "設計頂部幅", "ｍｍ" },                    // 3
            { "設計歯直角弦歯厚", "ｍｍ" },              // 4
            { "設計またぎ歯厚", "ｍｍ" },                // 5
            { "設計オーバ玉寸法", "ｍｍ" },              // 6
            { "中心距離増減量", "ｍｍ" },                // 7
            { "設計中心距離", "ｍｍ" },                  // 8
            { "設計正面かみ合い圧力角", "°" },          // 9
            { "設計かみ合いピッチ円直径", "ｍｍ" },      // 10
            { "設計頂げき", "ｍｍ" },                    // 11
            { "設計かみ合い歯たけ", "ｍｍ" },            // 12
            { "設計正面かみ合い率", "―" },              // 13
            { "設計全かみ合い率", "―" },                // 14
            { "円周方向バックラッシ", "ｍｍ" },          // 15
            { "法線方向バックラッシ", "ｍｍ" },          // 16
            { "角度バックラッシ", "°" },                // 17
            { "半径方向の遊び", "ｍｍ" },                // 18
        };
        // 駆動装置面の配列
        private string[,] mItemNamesHeli4 = new string[,] {
            { "回転数", "ｍｉｎ⁻¹" },                   // 0
            { "かみ合いピッチ円周速度", "ｍｍ/ｓ" },     // 1
            { "摩擦係数", "―" },                        // 2
            { "歯車軸直径平均", "ｍｍ" },                // 3
            { "かみ合い効率", "―" },                    // 4
            { "軸効率", "―" },                          // 5
            { "伝達効率", "―" },                        // 6
            { "トルク", "Ｎ・ｍｍ" },                     // 7
            { "かみ合いピッチ円接線力", "Ｎ" },          // 8
            { "軸方向力", "Ｎ" },                       // 9
            { "半径方向力", "Ｎ" },                      // 10
            { "歯元曲げ応力", "ＭＰａ" },                // 11
            { "材料名", "―" },                          // 12
            { "材料の許容歯元曲げ応力", "ＭＰａ" },      // 13
            { "曲げ強さ安全率", "―" },                  // 14
        };
        //
        // コンストラクタ
        //
        internal GPHelical(string gtName, int gtNumber, int gtLength) 
            : base(gtName, gtNumber, gtLength)
        {
            // The text fields start as "" rather than null, so the display methods can copy the
            // hand and material text and compare the material with "" even before any input is
            // set.
            mHand1 = "";
            mHand2 = "";
            mMate1 = "";
            mMate2 = "";
            // 
            mGPtype = GTrain.PairType.Helical;
            mGPTypeName = "歯直角方式はすば歯車対";
            mCaption1 = "駆動歯車";
            mCaption2 = "被動歯車";
            // The four name tables are handed to the base item-name fields. Their row counts size
            // every array built by the make*Items methods, and a row's position is the index used
            // in those arrays.
            mItemNames1 = mItemNamesHeli1;
            mItemNames2 = mItemNamesHeli2;
            mItemNames3 = mItemNamesHeli3;
            mItemNames4 = mItemNamesHeli4;
        }
        //
        // 計算中に値を算出(1)
        //
        protected override string functionCalculate1()
        {
            // str is passed by ref to Ba_XnMin, so any text that helper puts into it comes back to
            // the caller; it is returned empty when nothing is added.
            string str = "";
            // Any exception inside, including the tip-width check, is rethrown with a common
            // prefix, a newline and the original message text; only that text of the original is
            // carried over.
            try
            {
                // 量の保存
                mRadAlphan = mAlphan1 * GCalcu.toRad;
                mRadBeta = mBeta1 * GCalcu.toRad;
                double[] dans = new double[4];
                // Ba_Transverse fills dans in this order: transverse module, transverse pressure
                // angle in radians, then gear 1's and gear 2's transverse shift coefficients. Only
                // gear 1's module and angles are passed because both gears share them.
                GCalcuHelical.Ba_Transverse(mMn1, mRadAlphan, mXn1, mXn2, mRadBeta, ref dans);
                mMt1 = mMt2 = dans[0];
                mRadAlphat = dans[1];
                mAlphat1 = mAlphat2 = mRadAlphat * GCalcu.toDeg;
                mXt1 = dans[2];
                mXt2 = dans[3];
                mZv1 = GCalcuHelical.Ba_Zv(mZ1, mRadBeta);
                mZv2 = GCalcuHelical.Ba_Zv(mZ2, mRadBeta);
                // The trailing 1 or 2 tells Ba_XnMin which gear it is checking. Both calls write
                // into the same str, so text for both gears can be returned together.
                GCalcuHelical.Ba_XnMin(mZv1, mRadAlphan, mXn1, 1, ref str);
                GCalcuHelical.Ba_XnMin(mZv2, mRadAlphan, mXn2, 2, ref str);
                // The effective face width is a pair value built from both face widths. It is
                // shown only in the shared column and reused by Ba_Epsib and the strength
                // calculation.
                mBw = GCalcuHelical.Ba_Bw(mB1, mB2);
                mD1 = GCalcuHelical.Ba_D(mZ1, mMn1, mRadBeta);
                mD2 = GCalcuHelical.Ba_D(mZ2, mMn2, mRadBeta);
                // The base circles need the transverse pressure angle in radians, so Ba_Transverse
                // has to run before these lines.
                mDb1 = GCalcuHelical.Ba_Db(mD1, mRadAlphat);
                mDb2 = GCalcuHelical.Ba_Db(mD2, mRadAlphat);
                mPz1 = GCalcuHelical.Ba_Pz(mZ1, mMn1, mRadBeta);
                mPz2 = GCalcuHelical.Ba_Pz(mZ2, mMn2, mRadBeta);
                // The normal pitch comes from the normal module and the transverse pitch from the
                // transverse module, each stored once for both gears.
                mPn1 = mPn2 = GCalcuHelical.Ba_P(mMn1);
                mPt1 = mPt2 = GCalcuHelical.Ba_P(mMt1);
                // Ba_PAngt takes only the tooth count; its radian result is converted to degrees
                // before it is stored.
                mPAngt1 = GCalcuHelical.Ba_PAngt(mZ1) * GCalcu.toDeg;
                mPAngt2 = GCalcuHelical.Ba_PAngt(mZ2) * GCalcu.toDeg;
                mSn1 = GCalcuHelical.Ba_Sn(mMn1, mXn1, mRadAlphan);
                mSn2 = GCalcuHelical.Ba_Sn(mMn2, mXn2, mRadAlphan);
                // The transverse thickness is derived from the normal thickness and helix angle,
                // so mSn1 and mSn2 must be set first.
                mSt1 = GCalcuHelical.Ba_St(mSn1, mRadBeta);
                mSt2 = GCalcuHelical.Ba_St(mSn2, mRadBeta);
                double[] dan1 = new double[3];
                double[] dan2 = new double[3];
                // Ba_TDepth fills each array as whole depth, addendum, dedendum, in that order.
                GCalcuHelical.Ba_TDepth(mHac1, mHfc1, mXn1, mMn1, ref dan1);
                GCalcuHelical.Ba_TDepth(mHac2, mHfc2, mXn2, mMn2, ref dan2);
                mH1 = dan1[0];
                mH2 = dan2[0];
                mHa1 = dan1[1];
                mHa2 = dan2[1];
                mHf1 = dan1[2];
                mHf2 = dan2[2];
                mRf1 = GCalcuHelical.Ba_Rf(mRfc1, mMn1);
                mRf2 = GCalcuHelical.Ba_Rf(mRfc2, mMn2);
                // The tip diameter needs the addendum from Ba_TDepth, and the root diameter is
                // built from the tip diameter and whole depth, so these steps cannot be reordered.
                mDa1 = GCalcuHelical.Ba_Da(mD1, mHa1);
                mDa2 = GCalcuHelical.Ba_Da(mD2, mHa2);
                mDf1 = GCalcuHelical.Ba_Df(mDa1, mH1);
                mDf2 = GCalcuHelical.Ba_Df(mDa2, mH2);
                // The tip width uses the reference, tip and lead values together with the
                // transverse thickness, so every one of them must already be set.
                mSan1 = GCalcuHelical.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, mSt1);
                mSan2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, mSt2);
                // A tip width of zero or less on either gear stops the stage; for example mSan1 =
                // 0.0 throws here, and the catch below rewraps the message.
                if ((mSan1 <= 0.0) || (mSan2 <= 0.0))
                {
                    throw new System.Exception("頂部幅が 0 以下です。");
                }
                // 正面かみ合い圧力角
                double radAlphawt = GCalcuHelical.Ba_Alphawt(mRadAlphan, mRadAlphat, mZ1, mZ2, mXn1, mXn2);
                mAlphawt = radAlphawt * GCalcu.toDeg;
                double[] dans1 = new double[2];
                // Ba_A fills dans1 as [0] center distance modification coefficient and [1] center
                // distance.
                GCalcuHelical.Ba_A(mMn1, mZ1, mZ2, mRadBeta, mRadAlphat, radAlphawt, ref dans1);
                mY = dans1[0];
                mA = dans1[1];
                // 
                mDw1 = GCalcuHelical.Ba_Dw(mA, mZ1, mZ2);
                mDw2 = GCalcuHelical.Ba_Dw(mA, mZ2, mZ1);
                // Each clearance pairs one gear's tip diameter with the mate's root diameter: mC1
                // uses mDa1 with mDf2, and mC2 uses mDa2 with mDf1.
                mC1 = GCalcuHelical.Ba_C(mA, mDa1, mDf2);
                mC2 = GCalcuHelical.Ba_C(mA, mDa2, mDf1);
                mHw = GCalcuHelical.Ba_Hw(mA, mDa1, mDa2);
                // The transverse contact ratio uses both tip and base diameters, the center
                // distance and the working angle; gear 1's transverse module stands for both
                // gears.
                mEpsia = GCalcuHelical.Ba_Epsia(mDa1, mDb1, mDa2, mDb2, mA, radAlphawt, mMt1, mRadAlphat);
                mEpsib = GCalcuHelical.Ba_Epsib(mMn1, mRadBeta, mBw);
                // For example, a transverse ratio of 1.5 and an overlap ratio of 1.2 give a total
                // of 2.7.
                mEpsic = mEpsia + mEpsib;
                // Suggested span tooth counts and ball diameters, displayed only; stage 2 measures
                // with the entered values instead.
                m_Zm1 = GCalcuHelical.Ba_Zm(mRadAlphan, mRadBeta, mZ1, mXn1);
                m_Zm2 = GCalcuHelical.Ba_Zm(mRadAlphan, mRadBeta, mZ2, mXn2);
                m_Dp1 = GCalcuHelical.Ba_Dp(mMn1, mRadAlphan, mZv1, mXn1);
                m_Dp2 = GCalcuHelical.Ba_Dp(mMn2, mRadAlphan, mZv2, mXn2);
            }
            catch (System.Exception ex)
            {
                // Wraps any failure in the stage with the shared calculation-error prefix.
                throw new System.Exception("計算中エラーが発生しました。" + Environment.NewLine + ex.Message);
            }
            return str;
        }
        //
        // 計算中に値を算出(2)
        //
        protected override string functionCalculate2()
        {
            // str is passed by ref to Th_W for both gears, so any text Th_W adds for either gear
            // comes back to the caller.
            string str = "";
            try
            {
                double[] dans1 = new double[2];
                double[] dans2 = new double[2];
                // Th_Sbar fills [0] chordal height and [1] normal chordal thickness. It needs mHa
                // and mZv, so functionCalculate1 must have run first.
                GCalcuHelical.Th_Sbar(mMn1, mRadAlphan, mZv1, mXn1, mHa1, ref dans1);
                GCalcuHelical.Th_Sbar(mMn2, mRadAlphan, mZv2, mXn2, mHa2, ref dans2);
                mHbar1 = dans1[0];
                mHbar2 = dans2[0];
                mSbar1 = dans1[1];
                mSbar2 = dans2[1];
                // The span measurement uses the entered span count mZm and the face width; the
                // trailing 1 or 2 labels each gear's text in str.
                mW1 = GCalcuHelical.Th_W(mMn1, mRadAlphan, mRadBeta, mXn1, mZ1, mZm1, mB1, 1, ref str);
                mW2 = GCalcuHelical.Th_W(mMn2, mRadAlphan, mRadBeta, mXn2, mZ2, mZm2, mB2, 2, ref str);
                // The over-ball dimension uses the entered ball diameter mDp together with the
                // transverse module and angle set in functionCalculate1.
                mDm1 = GCalcuHelical.Th_Dm(mMn1, mMt1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1);
                mDm2 = GCalcuHelical.Th_Dm(mMn2, mMt2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("計算中エラーが発生しました。" + Environment.NewLine + ex.Message);
            }
            return str;
        }
        //
        // 計算中に値を算出(3)
        //
        protected override string functionCalculate3()
        {
            string str = "";
            try
            {
                // The design transverse thickness comes from the base thickness and the entered
                // change, and the design normal thickness is derived from it, so the two steps
                // must stay in this order.
                m_St1 = GCalcuHelical.De_St(mSt1, mDeltaSt1);
                m_St2 = GCalcuHelical.De_St(mSt2, mDeltaSt2);
                m_Sn1 = GCalcuHelical.De_Sn(m_St1, mRadBeta);
                m_Sn2 = GCalcuHelical.De_Sn(m_St2, mRadBeta);
                // The tip width is recomputed with the same helper as in functionCalculate1, but
                // with the design thickness m_St in place of mSt.
                m_San1 = GCalcuHelical.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, m_St1);
                m_San2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, m_St2);
                // Same rule as the base check, for the design values: zero or less on either gear
                // throws with its own message.
                if ((m_San1 <= 0.0) || (m_San2 <= 0.0))
                {
                    throw new System.Exception("設計頂部幅が 0 以下です。");
                }
                // De_Sbar, De_W and De_Dm start from the base measurement values computed in
                // functionCalculate2 plus the thickness change, so that stage must have run first.
                m_Sbar1 = GCalcuHelical.De_Sbar(mRadAlphan, mRadBeta, mXn1, mZv1, mSbar1, mDeltaSt1);
                m_Sbar2 = GCalcuHelical.De_Sbar(mRadAlphan, mRadBeta, mXn2, mZv2, mSbar2, mDeltaSt2);
                m_W1 = GCalcuHelical.De_W(mRadAlphan, mRadBeta, mW1, mDeltaSt1);
                m_W2 = GCalcuHelical.De_W(mRadAlphan, mRadBeta, mW2, mDeltaSt2);
                m_Dm1 = GCalcuHelical.De_Dm(mMn1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1, mDm1, mDeltaSt1);
                m_Dm2 = GCalcuHelical.De_Dm(mMn2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2, mDm2, mDeltaSt2);
                // 
                m_A = GCalcuHelical.De_A(mA, mDeltaA);
                double m_RadAlphawt = GCalcuHelical.De_Alphawt(m_A, mDb1, mDb2);
                m_Alphawt = m_RadAlphawt * GCalcu.toDeg;
                // The same helpers as in functionCalculate1 are run with the design center
                // distance, while the tip and root diameters stay the base ones.
                m_Dw1 = GCalcuHelical.Ba_Dw(m_A, mZ1, mZ2);
                m_Dw2 = GCalcuHelical.Ba_Dw(m_A, mZ2, mZ1);
                m_C1 = GCalcuHelical.Ba_C(m_A, mDa1, mDf2);
                m_C2 = GCalcuHelical.Ba_C(m_A, mDa2, mDf1);
                m_Hw = GCalcuHelical.Ba_Hw(m_A, mDa1, mDa2);
                m_Epsia = GCalcuHelical.Ba_Epsia(mDa1, mDb1, mDa2, mDb2, m_A, m_RadAlphawt, mMt1, mRadAlphat);
                // Only the transverse ratio depends on the center distance here, so the overlap
                // ratio mEpsib is reused unchanged in the design total.
                m_Epsic = m_Epsia + mEpsib;
                // Each gear's thickness on the working circle is computed twice at the design
                // geometry, once from the base thickness and once from the design thickness. The
                // difference carries only the thickness change into De_J.
                double swt1 = GCalcuHelical.De_Swt(mRadAlphat, m_RadAlphawt, mD1, m_Dw1, mSt1); // 基本回路:rad 
                double swt2 = GCalcuHelical.De_Swt(mRadAlphat, m_RadAlphawt, mD2, m_Dw2, mSt2); // 基本回路:rad 
                double m_Swt1 = GCalcuHelical.De_Swt(mRadAlphat, m_RadAlphawt, mD1, m_Dw1, m_St1); // 設計回路:rad 
                double m_Swt2 = GCalcuHelical.De_Swt(mRadAlphat, m_RadAlphawt, mD2, m_Dw2, m_St2); // 設計回路:rad 
                double deltaSwt1 = m_Swt1 - swt1;
                double deltaSwt2 = m_Swt2 - swt2;
                double[] dans = new double[5];
                // De_J fills dans as [0] circumferential backlash, [1] normal backlash, [2] and
                // [3] the angular backlash of gear 1 and gear 2 in radians, and [4] radial play,
                // matching design rows 15 to 18.
                GCalcuHelical.De_J(deltaSwt1, deltaSwt2, mDeltaA, mRadBeta, m_RadAlphawt, m_Dw1, m_Dw2, m_C1, m_C2, ref dans);
                mJt = dans[0];
                mJn = dans[1];
                mJtheta1 = dans[2] * GCalcu.toDeg;  // ラジアンを度数に
                mJtheta2 = dans[3] * GCalcu.toDeg;  // ラジアンを度数に
                mJr = dans[4];
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("計算中エラーが発生しました。" + Environment.NewLine + ex.Message);
            }
            //
            //  値のコピー。DXFファイルの作成のため
            //
            mValueForDXF.Type = mGPtype;
            mValueForDXF.Mn = mMn1;
            mValueForDXF.Mt = mMt1;
            mValueForDXF.Alphan = mAlphan1;
            mValueForDXF.Alphat = mAlphat1;
            mValueForDXF.Beta = mBeta1;
            mValueForDXF.Hand1 = mHand1;
            mValueForDXF.Hand2 = mHand2;
            mValueForDXF.A1 = mA;
            mValueForDXF.A2 = mA;
            mValueForDXF._A1 = m_A;
            mValueForDXF._A2 = m_A;
            mValueForDXF.Z1 = mZ1;
            mValueForDXF.Z2 = mZ2;
            mValueForDXF.Xn1 = mXn1;
            mValueForDXF.Xn2 = mXn2;
            mValueForDXF.Ha1 = mHa1;
            mValueForDXF.Ha2 = mHa2;
            mValueForDXF.Hf1 = mHf1;
            mValueForDXF.Hf2 = mHf2;
            mValueForDXF.B1 = mB1;
            mValueForDXF.B2 = mB2;
            mValueForDXF.D1 = mD1;
            mValueForDXF.D2 = mD2;
            mValueForDXF.Da1 = mDa1;
            mValueForDXF.Da2 = mDa2;
            mValueForDXF.Df1 = mDf1;
            mValueForDXF.Df2 = mDf2;
            mValueForDXF.Db1 = mDb1;
            mValueForDXF.Db2 = mDb2;
            mValueForDXF.PAngt1 = mPAngt1;
            mValueForDXF.PAngt2 = mPAngt2;
            // Apart from the design center distance, the design transverse thicknesses are the
            // only design-stage values copied for the DXF.
            mValueForDXF._St1 = m_St1;
            mValueForDXF._St2 = m_St2;
            return str;
        }
        //
        // 計算中に値を算出(4)
        //
        protected override string functionCalculate4()
        {
            // 出力用文字列
            string caption = "";
            try
            {
                // The driven speed comes from the driving speed and both tooth counts. The
                // pitch-line speed uses the design working pitch diameter m_Dw1, so
                // functionCalculate3 must have run first.
                mN2 = GCalcuHelical.Dr_N(mN1, mZ1, mZ2);
                mVw = GCalcuHelical.Dr_Vw(mN1, m_Dw1);
                // 
                double m_RadAlphawt = GCalcuHelical.De_Alphawt(m_A, mDb1, mDb2);
                double[] dans1 = new double[3];
                // Dr_F fills dans1 as tangential, axial and radial force, in that order, derived
                // from the entered torque mT1.
                GCalcuHelical.Dr_F(mT1, m_Dw1, m_RadAlphawt, mRadBeta, ref dans1);
                mFwt = dans1[0];
                mFwx = dans1[1];
                mFwr = dans1[2];
                //
                double[] dans2 = new double[3];
                // The efficiency needs the axial and radial forces just computed, so Dr_F must run
                // first. Dr_Effi fills dans2 as mesh, shaft and total efficiency.
                GCalcuHelical.Dr_Effi(mMu, mZv1, mZv2, mT1, mDshaft, mFwx, mFwr, ref dans2);
                mEffiw = dans2[0];
                mEffiShaft = dans2[1];
                mEffiTotal = dans2[2];
                // The driven torque is built from the input torque, both tooth counts and the
                // total efficiency.
                mT2 = GCalcuHelical.Dr_T(mT1, mZ1, mZ2, mEffiTotal);
                // ////////////////////////////////////////
                // 歯元曲げ応力
                // ////////////////////////////////////////
                //
                GCalcuStrength.setItemValues(mMn1, mRfc1, mAlphan1, mBeta1, mZ1, mD1, mDb1, mDa1, mDf1,
                                mBw, m_Dw1, m_St1, m_Epsia, mEpsib, mFwt, mFwr, mSigmafp1);
                GCalcuStrength.calcuToothBendingStrength();
                mSigmaf1 = GCalcuStrength.mSigmaf;
                mSF1 = GCalcuStrength.mSF;
                //
                GCalcuStrength.setItemValues(mMn2, mRfc2, mAlphan2, mBeta2, mZ2, mD2, mDb2, mDa2, mDf2,
                                mBw, m_Dw2, m_St2, m_Epsia, mEpsib, mFwt, mFwr, mSigmafp2);
                GCalcuStrength.calcuToothBendingStrength();
                mSigmaf2 = GCalcuStrength.mSigmaf;
                mSF2 = GCalcuStrength.mSF;

            }
            catch (System.Exception ex)
            {
                throw new System.Exception("計算中エラーが発生しました。" + Environment.NewLine + ex.Message);
            }
            // 被動歯車のトルクと回転数
            mNTValue[0] = mN2.ToString();
            mNTValue[1] = mT2.ToString();
            //  値のコピー。歯車列の計算のため
            mValueForGT.Type = mGPtype;
            mValueForGT.Mn = mMn1;
            mValueForGT.Z1 = mZ1;
            mValueForGT.Z2 = mZ2;
            mValueForGT.Effi = mEffiTotal;
            mValueForGT.N1 = mN1;
            mValueForGT.N2 = mN2;
            mValueForGT.T1 = mT1;
            mValueForGT.T2 = mT2;
            mValueForGT.JfixOut = mJtheta1;
            mValueForGT.JfixIn = mJtheta2;
            return caption;
        }
        //
        // 歯車の基本諸元を入力されたものをセットする
        //
        protected override void setInputValues1(string[] values)
        {
            try
            {
                // Positions read from values: 0 normal module, 1 normal pressure angle in degrees,
                // 2 to 4 the addendum, dedendum and fillet radius coefficients, 5 helix angle in
                // degrees, 6 and 7 each gear's hand, 9 and 10 tooth counts, 11 and 12 normal shift
                // coefficients, 13 and 14 face widths.
                mMn1 = Double.Parse(values[0]);
                mMn2 = mMn1;
                mAlphan1 = Double.Parse(values[1]);
                mAlphan2 = mAlphan1;
                mHac1 = Double.Parse(values[2]);
                mHac2 = mHac1;
                mHfc1 = Double.Parse(values[3]);
                mHfc2 = mHfc1;
                mRfc1 = Double.Parse(values[4]);
                mRfc2 = mRfc1;
                // The fillet radius coefficient must be 0 or at least 0.1; for example 0.05
                // throws, while 0 and 0.1 pass. Fields assigned before this check keep their new
                // values, and the ones after it keep their old values.
                if ((mRfc1 < 0.1) && (mRfc1 != 0.0))
                {
                    throw new System.Exception("歯底すみ肉半径係数は 0.1 以上、又は 0 の必要があります。");
                }
                mBeta1 = Double.Parse(values[5]);
                mBeta2 = mBeta1;
                // The hand text is stored unchecked.
                mHand1 = values[6];
                mHand2 = values[7];
                mZ1 = int.Parse(values[9]);
                mZ2 = int.Parse(values[10]);
                mXn1 = Double.Parse(values[11]);
                mXn2 = Double.Parse(values[12]);
                mB1 = Double.Parse(values[13]);
                mB2 = Double.Parse(values[14]);
            }
            catch (System.Exception ex)
            {
                // A non-empty message, such as the fillet rule or the message a parse failure or a
                // too-short array carries, is rethrown unchanged. Only an empty message is
                // replaced by the generic invalid-input text.
                string mes = "";
                if (ex.Message != "")
                {
                    mes = ex.Message;
                }
                else
                {
                    mes = "不適切な入力があります。";
                }
                throw new System.Exception(mes);
            }
            return;
        }
        //
        // 歯厚の測定値をセットする
        //
        protected override void setInputValues2(string[] values)
        {
            try
            {
                // Positions 0 and 1 are the span tooth counts, parsed as integers, and 2 and 3 are
                // the ball diameters. Any failure, including a too-short array, becomes the
                // generic invalid-input message, and fields parsed before the failure keep their
                // new values.
                mZm1 = int.Parse(values[0]);
                mZm2 = int.Parse(values[1]);
                mDp1 = Double.Parse(values[2]);
                mDp2 = Double.Parse(values[3]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
            return;
        }
        //
        // 設計変数（バックラッシおよび中心距離）をセットする
        //
        protected override void setInputValues3(string[] values)
        {
            try
            {
                // Position 0 is gear 1's transverse thickness change, 1 is gear 2's, and 2 is the
                // center distance change; all three feed functionCalculate3.
                mDeltaSt1 = Double.Parse(values[0]);
                mDeltaSt2 = Double.Parse(values[1]);
                mDeltaA = Double.Parse(values[2]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
            return;
        }
        //
        // 歯車の駆動装置の値をセットする
        //
        protected override void setInputValues4(string[] values)
        {
            try
            {
                // Positions: 0 driving speed, 1 driving torque, 2 friction coefficient, 3 mean
                // shaft diameter, 4 and 5 material names kept as text, 6 and 7 allowable bending
                // stresses.
                mN1 = Double.Parse(values[0]);
                mT1 = Double.Parse(values[1]);
                mMu = Double.Parse(values[2]);
                mDshaft = Double.Parse(values[3]);
                mMate1 = values[4];
                mMate2 = values[5];
                mSigmafp1 = Double.Parse(values[6]);
                mSigmafp2 = Double.Parse(values[7]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
            return;
        }
        /// <summary>
        /// メンバーの値から基本緒元該当文字列を作る：歯車１
        /// </summary>
        protected override void makeBasicItems1()
        {
            // 該当文字列配列
            mBasicItems1 = new string[mItemNames1.GetLength(0)];
            // ct advances one row per assignment, so the lines must follow mItemNamesHeli1 row by
            // row, and the array has as many slots as that table has rows (41). Entered values use
            // plain ToString, while derived values use mValueFormat. Rows left "" here (14, 30 to
            // 32, 35 to 38) are filled in the shared column by makeBasicItemsW.
            int ct = 0;
            mBasicItems1[ct++] = mMn1.ToString();        // 0
            mBasicItems1[ct++] = mMt1.ToString(mValueFormat);      // 1
            mBasicItems1[ct++] = mAlphan1.ToString() ;     // 2
            mBasicItems1[ct++] = mAlphat1.ToString(mValueFormat);  // 3
            mBasicItems1[ct++] = mHac1.ToString();       // 4
            mBasicItems1[ct++] = mHfc1.ToString();       // 5
            mBasicItems1[ct++] = mRfc1.ToString();       // 6
            mBasicItems1[ct++] = mBeta1.ToString(); // 7
            mBasicItems1[ct++] = mHand1;             // 8
            mBasicItems1[ct++] = mZ1.ToString();         // 9
            mBasicItems1[ct++] = mZv1.ToString(mValueFormat);      // 10
            mBasicItems1[ct++] = mXn1.ToString();        // 11
            mBasicItems1[ct++] = mXt1.ToString(mValueFormat);      // 12
            mBasicItems1[ct++] = mB1.ToString();         // 13
            mBasicItems1[ct++] = "";                 // 14
            mBasicItems1[ct++] = mD1.ToString(mValueFormat);       // 15
            mBasicItems1[ct++] = mDb1.ToString(mValueFormat);      // 16
            mBasicItems1[ct++] = mPz1.ToString(mValueFormat);      // 17
            mBasicItems1[ct++] = mPn1.ToString(mValueFormat);      // 18
            mBasicItems1[ct++] = mPt1.ToString(mValueFormat);      // 19
            // mPAngt1 was already converted to degrees in functionCalculate1.
            mBasicItems1[ct++] = mPAngt1.ToString(mValueFormat);   // 20
            mBasicItems1[ct++] = mSn1.ToString(mValueFormat);      // 21
            mBasicItems1[ct++] = mSt1.ToString(mValueFormat);      // 22
            mBasicItems1[ct++] = mSan1.ToString(mValueFormat);     // 23
            mBasicItems1[ct++] = mH1.ToString(mValueFormat);       // 24
            mBasicItems1[ct++] = mHa1.ToString(mValueFormat);      // 25
            mBasicItems1[ct++] = mHf1.ToString(mValueFormat);      // 26
            mBasicItems1[ct++] = mRf1.ToString(mValueFormat);      // 27
            mBasicItems1[ct++] = mDa1.ToString(mValueFormat);      // 28
            mBasicItems1[ct++] = mDf1.ToString(mValueFormat);      // 29
            mBasicItems1[ct++] = "";                             // 30
            mBasicItems1[ct++] = "";                             // 31
            mBasicItems1[ct++] = "";                             // 32
            mBasicItems1[ct++] = mDw1.ToString(mValueFormat);      // 33
            mBasicItems1[ct++] = mC1.ToString(mValueFormat);       // 34
            mBasicItems1[ct++] = "";                             // 35
            mBasicItems1[ct++] = "";                             // 36
            mBasicItems1[ct++] = "";                             // 37
            mBasicItems1[ct++] = "";                             // 38
            // Rows 39 and 40 show the computed suggestions m_Zm1 and m_Dp1, not the entered span
            // count and ball diameter.
            mBasicItems1[ct++] = m_Zm1.ToString(mValueFormat);     // 39
            mBasicItems1[ct++] = m_Dp1.ToString(mValueFormat);     // 40
        }
        //
        // メンバーの値から基本緒元該当文字列を作る：歯車２
        //
        protected override void makeBasicItems2()
        {
            // 該当文字列配列
            mBasicItems2 = new string[mItemNames1.GetLength(0)];
            // Same row layout as makeBasicItems1, filled with gear 2's fields and also sized from
            // mItemNames1.
            int ct = 0;
            mBasicItems2[ct++] = mMn2.ToString();         // 0      
            mBasicItems2[ct++] = mMt2.ToString(mValueFormat);       // 1
            mBasicItems2[ct++] = mAlphan2.ToString();     // 2       
            mBasicItems2[ct++] = mAlphat2.ToString(mValueFormat);   // 3
            mBasicItems2[ct++] = mHac2.ToString();        // 4    
            mBasicItems2[ct++] = mHfc2.ToString();        // 5
            mBasicItems2[ct++] = mRfc2.ToString();        // 6
            mBasicItems2[ct++] = mBeta2.ToString();  // 7
            mBasicItems2[ct++] = mHand2;              // 8
            mBasicItems2[ct++] = mZ2.ToString();          // 9
            mBasicItems2[ct++] = mZv2.ToString(mValueFormat);       // 10
            mBasicItems2[ct++] = mXn2.ToString();         // 11
            mBasicItems2[ct++] = mXt2.ToString(mValueFormat);       // 12
            mBasicItems2[ct++] = mB2.ToString();          // 13
            mBasicItems2[ct++] = "";                  // 14
            mBasicItems2[ct++] = mD2.ToString(mValueFormat);        // 15
            mBasicItems2[ct++] = mDb2.ToString(mValueFormat);       // 16
            mBasicItems2[ct++] = mPz2.ToString(mValueFormat);       // 17
            mBasicItems2[ct++] = mPn2.ToString(mValueFormat);       // 18
            mBasicItems2[ct++] = mPt2.ToString(mValueFormat);       // 19
            mBasicItems2[ct++] = mPAngt2.ToString(mValueFormat);    // 20
            mBasicItems2[ct++] = mSn2.ToString(mValueFormat);       // 21
            mBasicItems2[ct++] = mSt2.ToString(mValueFormat);       // 22
            mBasicItems2[ct++] = mSan2.ToString(mValueFormat);      // 23
            mBasicItems2[ct++] = mH2.ToString(mValueFormat);        // 24
            mBasicItems2[ct++] = mHa2.ToString(mValueFormat);       // 25
            mBasicItems2[ct++] = mHf2.ToString(mValueFormat);       // 26
            mBasicItems2[ct++] = mRf2.ToString(mValueFormat);       // 27
            mBasicItems2[ct++] = mDa2.ToString(mValueFormat);       // 28
            mBasicItems2[ct++] = mDf2.ToString(mValueFormat);       // 29
            mBasicItems2[ct++] = "";                              // 30
            mBasicItems2[ct++] = "";                              // 31
            mBasicItems2[ct++] = "";                              // 32
            // Gear 2's clearance pairs its own tip diameter with gear 1's root diameter.
            mBasicItems2[ct++] = mDw2.ToString(mValueFormat);       // 33
            mBasicItems2[ct++] = mC2.ToString(mValueFormat);        // 34
            mBasicItems2[ct++] = "";                              // 35
            mBasicItems2[ct++] = "";                              // 36
            mBasicItems2[ct++] = "";                              // 37
            mBasicItems2[ct++] = "";                              // 38
            mBasicItems2[ct++] = m_Zm2.ToString(mValueFormat);      // 39
            mBasicItems2[ct++] = m_Dp2.ToString(mValueFormat);      // 40
        }
        /// <summary>
        /// メンバーの値から基本緒元該当文字列を作る：歯車１と２の共通
        /// </summary>
        protected override void makeBasicItemsW()
        {
            // 該当文字列配列
            mBasicItemsW = new string[mItemNames1.GetLength(0)];
            // Only pair values are set: row 14 effective face width, rows 30 to 32 working angle,
            // modification coefficient and center distance, rows 35 to 38 working depth and the
            // three contact ratios. Every other row stays "", so this column never overlaps the
            // per-gear columns.
            int ct = 0;
            mBasicItemsW[ct++] = "";           // 0
            mBasicItemsW[ct++] = "";           // 1
            mBasicItemsW[ct++] = "";           // 2
            mBasicItemsW[ct++] = "";           // 3
            mBasicItemsW[ct++] = "";           // 4
            mBasicItemsW[ct++] = "";           // 5
            mBasicItemsW[ct++] = "";           // 6
            mBasicItemsW[ct++] = "";           // 7
            mBasicItemsW[ct++] = "";           // 8
            mBasicItemsW[ct++] = "";           // 9
            mBasicItemsW[ct++] = "";           // 10
            mBasicItemsW[ct++] = "";           // 11
            mBasicItemsW[ct++] = "";           // 12
            mBasicItemsW[ct++] = "";           // 13
            mBasicItemsW[ct++] = mBw.ToString();        // 14
            mBasicItemsW[ct++] = "";           // 15
            mBasicItemsW[ct++] = "";           // 16
            mBasicItemsW[ct++] = "";           // 17
            mBasicItemsW[ct++] = "";           // 18
            mBasicItemsW[ct++] = "";           // 19
            mBasicItemsW[ct++] = "";           // 20
            mBasicItemsW[ct++] = "";           // 21
            mBasicItemsW[ct++] = "";           // 22
            mBasicItemsW[ct++] = "";           // 23
            mBasicItemsW[ct++] = "";           // 24
            mBasicItemsW[ct++] = "";           // 25
            mBasicItemsW[ct++] = "";           // 26
            mBasicItemsW[ct++] = "";           // 27
            mBasicItemsW[ct++] = "";           // 28
            mBasicItemsW[ct++] = "";           // 29
            mBasicItemsW[ct++] = mAlphawt.ToString(mValueFormat); // 30
            mBasicItemsW[ct++] = mY.ToString(mValueFormat);       // 31
            mBasicItemsW[ct++] = mA.ToString(mValueFormat);       // 32
            mBasicItemsW[ct++] = "";           // 33
            mBasicItemsW[ct++] = "";           // 34
            mBasicItemsW[ct++] = mHw.ToString(mValueFormat);      // 35
            mBasicItemsW[ct++] = mEpsia.ToString(mValueFormat);   // 36
            mBasicItemsW[ct++] = mEpsib.ToString(mValueFormat);   // 37
            mBasicItemsW[ct++] = mEpsic.ToString(mValueFormat);   // 38
            mBasicItemsW[ct++] = "";           // 39
            mBasicItemsW[ct++] = "";           // 40
        }
        /// <summary>
        /// 計算結果（歯厚測定）の結果をメンバーの値から文字列に該当文字列を作る：歯車１
        /// </summary>
        protected override void makeWDmItems1()
        {
            // The array is sized from mItemNames2 (6 rows). Rows 2 and 4 show the entered span
            // count and ball diameter unformatted; the other rows are computed in
            // functionCalculate2.
            mWDmItems1 = new string[mItemNames2.GetLength(0)];
            int ct = 0;
            mWDmItems1[ct++] = mHbar1.ToString(mValueFormat);         // 0
            mWDmItems1[ct++] = mSbar1.ToString(mValueFormat);         // 1
            mWDmItems1[ct++] = mZm1.ToString();             // 2
            mWDmItems1[ct++] = mW1.ToString(mValueFormat);            // 3
            mWDmItems1[ct++] = mDp1.ToString();             // 4    
            mWDmItems1[ct++] = mDm1.ToString(mValueFormat);           // 5
        }
        /// <summary>
        /// 計算結果（歯厚測定）の結果をメンバーの値から文字列に該当文字列を作る：歯車２
        /// </summary>
        protected override void makeWDmItems2()
        {
            // Same layout as makeWDmItems1, filled with gear 2's values.
            mWDmItems2 = new string[mItemNames2.GetLength(0)];
            int ct = 0;
            mWDmItems2[ct++] = mHbar2.ToString(mValueFormat);         // 0
            mWDmItems2[ct++] = mSbar2.ToString(mValueFormat);         // 1
            mWDmItems2[ct++] = mZm2.ToString();             // 2
            mWDmItems2[ct++] = mW2.ToString(mValueFormat);            // 3
            mWDmItems2[ct++] = mDp2.ToString();             // 4    
            mWDmItems2[ct++] = mDm2.ToString(mValueFormat);           // 5
        }
        //
        // 設計項目の該当文字列を作る：歯車１
        //
        protected override void makeDesignItems1()
        {
            // The array has 19 rows. This column fills rows 0 to 6, 10, 11 and 17, and
            // makeDesignItemsW fills every other row.
            mDesignItems1 = new string[mItemNames3.GetLength(0)];
            int ct = 0;
            mDesignItems1[ct++] = mDeltaSt1.ToString();       // 0
            mDesignItems1[ct++] = m_St1.ToString(mValueFormat);     // 1
            mDesignItems1[ct++] = m_Sn1.ToString(mValueFormat);     // 2
            mDesignItems1[ct++] = m_San1.ToString(mValueFormat);    // 3
            mDesignItems1[ct++] = m_Sbar1.ToString(mValueFormat);   // 4
            mDesignItems1[ct++] = m_W1.ToString(mValueFormat);      // 5
            mDesignItems1[ct++] = m_Dm1.ToString(mValueFormat);     // 6
            mDesignItems1[ct++] = "";                         // 7
            mDesignItems1[ct++] = "";                         // 8
            mDesignItems1[ct++] = "";                         // 9
            mDesignItems1[ct++] = m_Dw1.ToString(mValueFormat);     // 10
            mDesignItems1[ct++] = m_C1.ToString(mValueFormat);      // 11
            mDesignItems1[ct++] = "";                         // 12
            mDesignItems1[ct++] = "";                         // 13
            mDesignItems1[ct++] = "";                         // 14
            mDesignItems1[ct++] = "";                         // 15
            mDesignItems1[ct++] = "";                         // 16
            // This angular backlash was converted from radians to degrees in functionCalculate3.
            mDesignItems1[ct++] = mJtheta1.ToString(mValueFormat);  // 17
            mDesignItems1[ct++] = "";                         // 18
        }
        //
        // 設計項目の該当文字列を作る：歯車２
        //
        protected override void makeDesignItems2()
        {
            // Same row layout as makeDesignItems1, filled with gear 2's design values.
            mDesignItems2 = new string[mItemNames3.GetLength(0)];
            int ct = 0;
            mDesignItems2[ct++] = mDeltaSt2.ToString();        // 0
            mDesignItems2[ct++] = m_St2.ToString(mValueFormat);      // 1
            mDesignItems2[ct++] = m_Sn2.ToString(mValueFormat);      // 2
            mDesignItems2[ct++] = m_San2.ToString(mValueFormat);     // 3
            mDesignItems2[ct++] = m_Sbar2.ToString(mValueFormat);    // 4
            mDesignItems2[ct++] = m_W2.ToString(mValueFormat);       // 5
            mDesignItems2[ct++] = m_Dm2.ToString(mValueFormat);      // 6
            mDesignItems2[ct++] = "";                          // 7
            mDesignItems2[ct++] = "";                          // 8
            mDesignItems2[ct++] = "";                          // 9
            mDesignItems2[ct++] = m_Dw2.ToString(mValueFormat);      // 10
            mDesignItems2[ct++] = m_C2.ToString(mValueFormat);       // 11
            mDesignItems2[ct++] = "";                          // 12
            mDesignItems2[ct++] = "";                          // 13
            mDesignItems2[ct++] = "";                          // 14
            mDesignItems2[ct++] = "";                          // 15
            mDesignItems2[ct++] = "";                          // 16
            mDesignItems2[ct++] = mJtheta2.ToString(mValueFormat);   // 17
            mDesignItems2[ct++] = "";                          // 18
        }
        /// <summary>
        /// 設計項目の該当文字列を作る：歯車１と２の共通
        /// </summary>
        protected override void makeDesignItemsW()
        {
            // 該当文字列配列
            mDesignItemsW = new string[mItemNames3.GetLength(0)];
            // Pair rows: 7 the center distance change as entered, 8 the design center distance, 9
            // the design working angle in degrees, 12 to 14 working depth and contact ratios, and
            // 15, 16 and 18 backlash values. Row 17 stays blank here because the angular backlash
            // differs per gear.
            int ct = 0;
            mDesignItemsW[ct++] = "";                   // 0
            mDesignItemsW[ct++] = "";                   // 1
            mDesignItemsW[ct++] = "";                   // 2
            mDesignItemsW[ct++] = "";                   // 3
            mDesignItemsW[ct++] = "";                   // 4
            mDesignItemsW[ct++] = "";                   // 5
            mDesignItemsW[ct++] = "";                   // 6
            mDesignItemsW[ct++] = mDeltaA.ToString();   // 7
            mDesignItemsW[ct++] = m_A.ToString(mValueFormat);       // 8
            mDesignItemsW[ct++] = m_Alphawt.ToString(mValueFormat); // 9
            mDesignItemsW[ct++] = "";                   // 10
            mDesignItemsW[ct++] = "";                   // 11
            mDesignItemsW[ct++] = m_Hw.ToString(mValueFormat);      // 12
            mDesignItemsW[ct++] = m_Epsia.ToString(mValueFormat);   // 13
            mDesignItemsW[ct++] = m_Epsic.ToString(mValueFormat);   // 14
            mDesignItemsW[ct++] = mJt.ToString(mValueFormat);       // 15
            mDesignItemsW[ct++] = mJn.ToString(mValueFormat);       // 16
            mDesignItemsW[ct++] = "";                   // 17
            mDesignItemsW[ct++] = mJr.ToString(mValueFormat);       // 18
        }
        //
        // 駆動装置面の該当文字列を作る：歯車１
        //
        protected override void makeDriveItems1()
        {
            // The array has 15 rows. The per-gear rows are 0 speed, 7 torque, and 11 to 14 bending
            // stress, material, allowable stress and safety factor; the rest belong to the shared
            // column.
            mDriveItems1 = new string[mItemNames4.GetLength(0)];
            int ct = 0;
            mDriveItems1[ct++] = mN1.ToString(mValueFormat);      // 0
            mDriveItems1[ct++] = "";                        // 1
            mDriveItems1[ct++] = "";                        // 2
            mDriveItems1[ct++] = "";                        // 3
            mDriveItems1[ct++] = "";                        // 4
            mDriveItems1[ct++] = "";                        // 5
            mDriveItems1[ct++] = "";                        // 6
            mDriveItems1[ct++] = mT1.ToString(mValueFormat);      // 7
            mDriveItems1[ct++] = "";                        // 8
            mDriveItems1[ct++] = "";                        // 9
            mDriveItems1[ct++] = "";                        // 10
            mDriveItems1[ct++] = mSigmaf1.ToString(mValueFormat); // 11
            mDriveItems1[ct++] = mMate1;                    // 12
            // An empty material name is replaced at row 12 by a full-width space, so that cell
            // never holds "". The row is written by index because ct has already moved on to 13.
            if (mMate1 == "") { mDriveItems1[12] = "　"; }
            mDriveItems1[ct++] = mSigmafp1.ToString(mValueFormat);// 13
            mDriveItems1[ct++] = mSF1.ToString(mValueFormat);     // 14
        }
        //
        // 駆動装置面の該当文字列を作る：歯車２
        //
        protected override void makeDriveItems2()
        {
            // Same row positions as makeDriveItems1, but both the speed and torque here are
            // computed values from functionCalculate4.
            mDriveItems2 = new string[mItemNames4.GetLength(0)];
            int ct = 0;
            mDriveItems2[ct++] = mN2.ToString(mValueFormat);
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = mT2.ToString(mValueFormat);
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = "";
            mDriveItems2[ct++] = mSigmaf2.ToString(mValueFormat);
            mDriveItems2[ct++] = mMate2;
            // Same empty-material rule as for gear 1, applied at row 12.
            if (mMate2 == "") { mDriveItems2[12] = "　"; }
            mDriveItems2[ct++] = mSigmafp2.ToString(mValueFormat);
            mDriveItems2[ct++] = mSF2.ToString(mValueFormat);
        }
        /// <summary>
        /// 歯車１と２の共通値
        /// </summary>
        protected override void makeDriveItemsW()
        {
            // 該当文字列配列
            mDriveItemsW = new string[mItemNames4.GetLength(0)];
            // Shared rows: 1 pitch-line speed, 2 and 3 the entered friction coefficient and shaft
            // diameter (unformatted), 4 to 6 the three efficiencies, 8 to 10 the force components.
            int ct = 0;
            mDriveItemsW[ct++] = "";                        // 0
            mDriveItemsW[ct++] = mVw.ToString(mValueFormat);      // 1
            mDriveItemsW[ct++] = mMu.ToString();            // 2
            mDriveItemsW[ct++] = mDshaft.ToString();        // 3
            mDriveItemsW[ct++] = mEffiw.ToString(mValueFormat);   // 4
            mDriveItemsW[ct++] = mEffiShaft.ToString(mValueFormat);// 5
            mDriveItemsW[ct++] = mEffiTotal.ToString(mValueFormat);// 6
            mDriveItemsW[ct++] = "";                        // 7
            mDriveItemsW[ct++] = mFwt.ToString(mValueFormat);     // 8
            mDriveItemsW[ct++] = mFwx.ToString(mValueFormat);     // 9
            mDriveItemsW[ct++] = mFwr.ToString(mValueFormat);     // 10
            mDriveItemsW[ct++] = "";                        // 11
            mDriveItemsW[ct++] = "";                        // 12
            mDriveItemsW[ct++] = "";                        // 13
            mDriveItemsW[ct++] = "";                        // 14
        }
        //
        // DXFファイルの作成
        //
        protected override string functionMakeDxfFile(ref DxfFile dxf)
        {
            return "";
        }
    }
}
