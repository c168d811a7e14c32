/*
 * Computes and formats the results for a standard straight bevel gear pair by overriding the
 * input, calculation and table-building hooks of GPair. The setInputValues methods parse string
 * arrays into fields. functionCalculate1 then works out dimensions, functionCalculate2 chordal
 * measurements, functionCalculate3 thickness and assembly-distance changes with backlash, and
 * functionCalculate4 speed, forces, efficiency and bending strength. Each stage reads fields
 * written by earlier stages, so they must run in order 1 to 4 after the matching inputs are set.
 * The make…Items methods turn the fields into strings whose indices match the rows of the four
 * label/unit tables, and stages 3 and 4 also fill the inherited mValueForDXF, mNTValue and
 * mValueForGT.
 */
using System;

namespace GearsTrain
{
    /// <summary>
    /// Side 1 is the driving gear and side 2 the driven gear throughout. Fields ending in 1 or 2
    /// belong to that side, while fields with no suffix hold values of the pair as a whole and feed
    /// the W tables.
    /// </summary>
    class GPBevel : GPair
    {
        // 入力値
        protected double mM1;           // モジュール。真の値。
        protected double mM2;           // モジュール。真の値。
        protected double mAlpha1;        // 圧力角
        protected double mAlpha2;        // 圧力角
        protected double mHac1;          // 歯末のたけ係数。標準で 1
        protected double mHac2;          // 歯末のたけ係数。標準で 1
        protected double mHfc1;          // 歯元のたけ係数。標準で 1.25
        protected double mHfc2;          // 歯元のたけ係数。標準で 1.25
        protected double mRfc1;          // 歯底すみ肉半径係数。標準で 0 : 手動で0.2以上の設定可
        protected double mRfc2;          // 歯底すみ肉半径係数。標準で 0 : 手動で0.2以上の設定可
        protected double mSIGMA;        // 軸角
        protected string mParaC;         // 頂げきを平行頂げきとする＝はい/いいえ
        protected int mZ1;              // 歯数
        protected int mZ2;              // 歯数
        protected double mB1;           // 歯幅
        protected double mB2;           // 歯幅
        protected double mBw;           // 有効歯幅
        // 基本元素
        protected double mD1;            // 基準円直径
        protected double mD2;            // 基準円直径
        protected double mDELTA1;        // 基準円すい角
        protected double mDELTA2;        // 基準円すい角
        protected double mRe1;           // 円すい距離
        protected double mRe2;           // 円すい距離
        protected double mP1;            // ピッチ
        protected double mP2;            // ピッチ
        protected double mPAng1;         // ピッチ角
        protected double mPAng2;         // ピッチ角
        protected double mS1;            // 歯厚
        protected double mS2;            // 歯厚
        protected double mH1;            // 歯たけ
        protected double mH2;            // 歯たけ
        protected double mHa1;           // 歯末のたけ
        protected double mHa2;           // 歯末のたけ
        protected double mHf1;           // 歯元のたけ
        protected double mHf2;           // 歯元のたけ
        protected double mRf1;           // 歯底すみ肉半径
        protected double mRf2;           // 歯底すみ肉半径
        protected double mDELTAa1;       // 歯先円すい角
        protected double mDELTAa2;       // 歯先円すい角
        protected double mDELTAf1;       // 歯底円すい角
        protected double mDELTAf2;       // 歯底円すい角
        protected double mDa1;           // 歯先円直径
        protected double mDa2;           // 歯先円直径
        protected double mDf1;           // 歯底円直径
        protected double mDf2;           // 歯底円直径
        protected double mDai1;          // 内端歯先円直径
        protected double mDai2;          // 内端歯先円直径
        protected double mDfi1;          // 内端歯底円直径
        protected double mDfi2;          // 内端歯底円直径
        /// <summary>
        /// Read straight from input rather than calculated; it feeds mLa1 and, together with
        /// mDeltaA1, the design assembly distance m_A1.
        /// </summary>
        protected double mA1;            // 組立距離(入力値)
        protected double mA2;            // 組立距離(入力値)
        protected double mLa1;           // 外端歯先距離
        protected double mLa2;           // 外端歯先距離
        protected double mLai1;          // 内端歯先距離
        protected double mLai2;          // 内端歯先距離
        protected double mDm1;           // 中央基準円直径
        protected double mDm2;           // 中央基準円直径
        protected double mHma1;          // 中央部歯末のたけ
        protected double mHma2;          // 中央部歯末のたけ
        protected double mHmf1;          // 中央部歯元のたけ
        protected double mHmf2;          // 中央部歯元のたけ
        protected double mMm1;           // 中央モジュール
        protected double mMm2;           // 中央モジュール
        protected double mC1;            // 頂げき
        protected double mC2;            // 頂げき
        protected double mHw;            // かみ合い歯たけ
        protected double mZv1;           // 仮想歯数
        protected double mZv2;           // 仮想歯数
        protected double mRv1;           // 仮想基準円半径
        protected double mRv2;           // 仮想基準円半径
        protected double mRbv1;          // 仮想基礎円半径
        protected double mRbv2;          // 仮想基礎円半径
        protected double mAv;            // 中心距離
        protected double mEpsiv;         // 仮想かみ合い率
        // 歯厚増減無しのときの中央部かみ合いピッチ
        protected double mHbar1;         // 中央歯先のたけ
        protected double mHbar2;         // 中央歯先のたけ
        protected double mSbar1;         // 中央歯厚
        protected double mSbar2;         // 中央歯厚
        // 歯厚増減有りのときの中央部かみ合いピッチ
        protected double mDeltaS1;      // 歯厚増減量
        protected double mDeltaS2;      // 歯厚増減量
        protected double m_S1;          // 設計歯厚
        protected double m_S2;          // 設計歯厚
        protected double m_Sm1;         // 中央歯厚
        protected double m_Sm2;         // 中央歯厚
        protected double m_Sbar1;       // 設計弦歯厚
        protected double m_Sbar2;       // 設計弦歯厚
        // 組立距離
        protected double mDeltaA1;      // 組立距離増減量
        protected double mDeltaA2;      // 組立距離増減量
        /// <summary>
        /// Equals mA1 changed by mDeltaA1 through De_A; only the DXF output and the design table
        /// read it.
        /// </summary>
        protected double m_A1;			// 設計組立距離
        protected double m_A2;          // 設計組立距離
        protected double m_La1;         // 設計外端歯先距離
        protected double m_La2;         // 設計外端歯先距離
        protected double m_C1;          // 設計頂げき
        protected double m_C2;          // 設計頂げき
        protected double m_Hw;          // 設計かみ合い歯たけ
        protected double m_Dw1;         // 設計かみ合いピッチ円直径
        protected double m_Dw2;         // 設計かみ合いピッチ円直径
        protected double m_Dmw1;        // 設計中央かみ合いピッチ円直径
        protected double m_Dmw2;        // 設計中央かみ合いピッチ円直径
        protected double m_Av;          // 設計仮想円筒歯車中心距離
        protected double m_Alphawv;    // 設計仮想と仮想かみ合い圧力角
        protected double m_Rwv1;       // 設計仮想かみ合いピッチ円半径
        protected double m_Rwv2;       // 設計仮想かみ合いピッチ円半径
        protected double m_Epsiv;      // 設計仮想円筒歯車かみ合い率
        // バックラッシ
        protected double mJt;            // 円周方向バックラッシ
        protected double mJn;            // 法線方向バックラッシ
        protected double mJtheta1;       // 角度バックラッシ
        protected double mJtheta2;       // 角度バックラッシ
        protected double mJr1;           // 半径方向の遊び
        protected double mJr2;           // 半径方向の遊び
        protected double mJx1;           // 軸方向の遊び
        protected double mJx2;        	// 軸方向の遊び
        // 動力伝達力の計算で使用する数値
        protected double mN1;           // 回転数
        protected double mN2;           // 回転数
        protected double mVw;           // かみ合いピッチ円周速度
        protected double mVmw;          // かみ合いピッチ円周速度
        protected double mMu;           // 摩擦係数
        protected double mDshaft;       // 歯車軸直径平均
        protected double mEffiw;        // かみ合い効率
        protected double mEffiShaft;    // 軸効率
        protected double mEffiTotal;    // 伝達効率
        protected double mT1;           // トルク
        protected double mT2;           // トルク
        protected double mFmw;          // 中央かみ合いピッチ円接線力
        protected double mFwx1;         // 軸方向力
        protected double mFwx2;         // 軸方向力
        protected double mFwr1;         // 半径方向力
        protected double mFwr2;         // 半径方向力
        protected string mMate1;        // 材料名
        protected string mMate2;        // 材料名
        protected double mSigmafp1;     // 材料の許容歯元曲げ応力
        protected double mSigmafp2;     // 材料の許容歯元曲げ応力
        protected double mSigmaf1;      // 中央歯元曲げ応力
        protected double mSigmaf2;      // 中央歯元曲げ応力
        protected double mSF1;          // 曲げ強さ安全率
        protected double mSF2;          // 曲げ強さ安全率
                               
        /// <summary>
        /// Radian copies of the degree fields, used as arguments to the formula helpers. mRadAlpha
        /// comes from the side-1 pressure angle only, and both gears use it.
        /// </summary>
        protected double mRadAlpha;
        protected double mRadSIGMA;
        protected double mRadDELTA1;
        protected double mRadDELTA2;
        protected double mRadDELTAa1;
        protected double mRadDELTAa2;
        protected double mRadDELTAf1;
        protected double mRadDELTAf2;

        /// <summary>
        /// Label and unit for each row of the basic-dimension table. Row i is the label for index i
        /// of mBasicItems1, mBasicItems2 and mBasicItemsW, so adding or reordering a row means
        /// changing all three builders.
        /// </summary>
        private string[,] mItemNamesBevel1 = {
{"モジュール","ｍｍ"},
{"圧力角","°"},
{"歯末のたけ係数","―"},
{"歯元のたけ係数","―"},
{"歯底すみ肉半径係数","―"},
{"軸\u3000角","°"},
{"平行頂げき","―"},
{"歯\u3000数","―"},
{"歯\u3000幅","ｍｍ"},
{"有効歯幅","ｍｍ"},
{"基準円直径","ｍｍ"},
{"基準円すい角","°"},
{"円すい距離","ｍｍ"},
{"ピッチ","ｍｍ"},
{"ピッチ角","°"},
{"歯\u3000厚","ｍｍ"},
{"歯たけ","ｍｍ"},
{"歯末のたけ","ｍｍ"},
{"歯元のたけ","ｍｍ"},
{"歯底すみ肉半径","ｍｍ"},
{"歯先円すい角","°"},
{"歯底円すい角","°"},
{"歯先円直径","ｍｍ"},
{"歯底円直径","ｍｍ"},
{"内端歯先円直径","ｍｍ"},
{"内端歯底円直径","ｍｍ"},
{"組立距離","ｍｍ"},
{"歯先距離","ｍｍ"},
{"内端歯先距離","ｍｍ"},
{"頂げき","ｍｍ"},
{"かみ合い歯たけ","ｍｍ"},
{"中央基準円直径","ｍｍ"},
{"仮想円筒歯車歯数","―"},
{"仮想円筒歯車基準円半径","ｍｍ"},
{"仮想円筒歯車基礎円半径","ｍｍ"},
{"仮想円筒歯車中心距離","ｍｍ"},
{"仮想円筒歯車かみ合い率","―"}
        };

        /// <summary>
        /// Rows for mWDmItems1/2: index 0 is chordal height and index 1 chordal thickness, matching
        /// functionCalculate2.
        /// </summary>
        private string[,] mItemNamesBevel2 = {
{"弦高さ","ｍｍ"},
{"弦歯厚","ｍｍ"}
        };

        /// <summary>
        /// Rows for the three design-item arrays; each of the 18 indices is filled by
        /// makeDesignItems1, makeDesignItems2 or makeDesignItemsW, and the other two leave an empty
        /// string there.
        /// </summary>
        private string[,] mItemNamesBevel3 = {
{"歯厚増減量","ｍｍ"},
{"設計歯厚","ｍｍ"},
{"設計弦歯厚","ｍｍ"},
{"組立距離増減量","ｍｍ"},
{"設計組立距離","ｍｍ"},
{"設計頂げき","ｍｍ"},
{"設計かみ合い歯たけ","ｍｍ"},
{"設計かみ合いピッチ円直径","ｍｍ"},
{"設計中央かみ合いピッチ円直径","ｍｍ"},
{"設計仮想円筒歯車中心距離","ｍｍ"},
{"設計仮~かみ合い圧力角","°"},
{"設計仮~かみ合いピッチ円半径","ｍｍ"},
{"設計仮想円筒歯車かみ合い率","―"},
{"円周方向バックラッシ","ｍｍ"},
{"法線方向バックラッシ","ｍｍ"},
{"角度バックラッシ","°"},
{"半径方向の遊び","ｍｍ"},
{"軸方向の遊び","ｍｍ"}
        };

        /// <summary>
        /// Rows for the three drive-item arrays; the 15 indices follow the same split between side
        /// 1, side 2 and the pair column as the design table.
        /// </summary>
        private string[,] mItemNamesBevel4 = {
{"回転数","ｍｉｎ⁻¹"},
{"かみ合いピッチ円周速度","ｍｍ/ｓ"},
{"摩擦係数","―"},
{"歯車軸直径平均","ｍｍ"},
{"かみ合い効率","―"},
{"軸効率","―"},
{"伝達効率","―"},
{"トルク","Ｎ・ｍｍ"},
{"中央かみ合いピッチ円接線力","Ｎ"},
{"軸方向力","Ｎ"},
{"半径方向力","Ｎ"},
{"中央歯元曲げ応力","ＭＰａ"},
{"材料名","―"},
{"材料の許容歯元曲げ応力","ＭＰａ"},
{"曲げ強さ安全率","―"}
        };

        /// <summary>
        /// Sets the pair type, display names and the four row tables in the base class. The
        /// material names start as empty strings so the drive tables can be built before
        /// setInputValues4 has run.
        /// </summary>
        internal GPBevel(string gtName, int gtNumber, int gtLength)
            : base(gtName, gtNumber, gtLength)
        {
            // 初期値手動設定
            mMate1 = "";
            mMate2 = "";

            mGPtype = GTrain.PairType.Bevel;
            mGPTypeName = "標準すぐばかさ歯車対";
            mCaption1 = "駆動歯車";
            mCaption2 = "被動歯車";
            mItemNames1 = mItemNamesBevel1;
            mItemNames2 = mItemNamesBevel2;
            mItemNames3 = mItemNamesBevel3;
            mItemNames4 = mItemNamesBevel4;
        }


        /// <summary>
        /// First stage: converts the angles to radians and derives every basic dimension from the
        /// inputs of setInputValues1. Later stages read many fields set here (cone angles, cone
        /// distance, virtual radii, median values, clearance, working depth). Returns an empty
        /// status on success.
        /// </summary>
        protected override string functionCalculate1()
        {
            string status = "";

            try
            {
                //***** 寸法の計算 ******
                mRadAlpha = mAlpha1 * GCalcu.toRad;      // 以降度で記載しているものとラジアンが混ざると計算が面倒になるのでラジアンに変更しておく
                mRadSIGMA = mSIGMA * GCalcu.toRad;
                // Effective face width is one value for the pair, built from both face widths.
                mBw = GCalcuHelical.Ba_Bw(mB1, mB2);
                mD1 = GCalcuBevel.Ba_D(mZ1, mM1);
                mD2 = GCalcuBevel.Ba_D(mZ2, mM2);
                // Ba_DELTA fills a three-element array; only elements 0 and 1, the two pitch cone
                // angles in radians, are read.
                double[] DELTA = new double[3];
                GCalcuBevel.Ba_DELTA(mRadSIGMA, mZ1, mZ2, ref DELTA);
                mRadDELTA1 = DELTA[0];
                mRadDELTA2 = DELTA[1];
                mDELTA1 = mRadDELTA1 * GCalcu.toDeg;
                mDELTA2 = mRadDELTA2 * GCalcu.toDeg;
                // Ba_Re gets both cones and both diameters and returns one cone distance, stored
                // for both gears.
                mRe1 = mRe2 = GCalcuBevel.Ba_Re(mRadDELTA1, mRadDELTA2, mD1, mD2);
                // Pitch and tooth thickness come from mM1 alone and are given to both sides; the
                // two modules are equal after setInputValues1.
                mP1 = mP2 = GCalcuHelical.Ba_P(mM1);
                mPAng1 = GCalcuHelical.Ba_PAngt(mZ1) * GCalcu.toDeg;
                mPAng2 = GCalcuHelical.Ba_PAngt(mZ2) * GCalcu.toDeg;
                mS1 = mS2 = GCalcuBevel.Ba_S(mM1);
                double[] TDepth1 = new double[3];
                double[] TDepth2 = new double[3];
                // Ba_TDepth fills the array as [0] whole depth, [1] addendum, [2] dedendum, each
                // from that gear's own coefficients and module.
                GCalcuBevel.Ba_TDepth(mHac1, mHfc1, mM1, ref TDepth1);
                GCalcuBevel.Ba_TDepth(mHac2, mHfc2, mM2, ref TDepth2);
                mH1 = TDepth1[0];
                mH2 = TDepth2[0];
                mHa1 = TDepth1[1];
                mHa2 = TDepth2[1];
                mHf1 = TDepth1[2];
                mHf2 = TDepth2[2];
                mRf1 = GCalcuHelical.Ba_Rf(mRfc1, mM1);
                mRf2 = GCalcuHelical.Ba_Rf(mRfc2, mM2);
                mRadDELTAa1 = GCalcuBevel.Ba_DELTAa(mRadDELTA1, mHa1, mRe1);
                mRadDELTAa2 = GCalcuBevel.Ba_DELTAa(mRadDELTA2, mHa2, mRe2);
                // Only the exact string "はい" takes this branch. It recomputes the face angles from
                // the dedendum in place of the addendum. Any other value, "いいえ" included, keeps
                // the addendum-based face angles.
                if (mParaC == "はい")
                {
                    mRadDELTAa1 = GCalcuBevel.Ba_DELTAa(mRadDELTA1, mHf1, mRe1);
                    mRadDELTAa2 = GCalcuBevel.Ba_DELTAa(mRadDELTA2, mHf2, mRe2);
                }
                mDELTAa1 = mRadDELTAa1 * GCalcu.toDeg;
                mDELTAa2 = mRadDELTAa2 * GCalcu.toDeg;
                mRadDELTAf1 = GCalcuBevel.Ba_DELTAf(mRadDELTA1, mHf1, mRe1);
                mRadDELTAf2 = GCalcuBevel.Ba_DELTAf(mRadDELTA2, mHf2, mRe2);
                mDELTAf1 = mRadDELTAf1 * GCalcu.toDeg;
                mDELTAf2 = mRadDELTAf2 * GCalcu.toDeg;
                // Tip and root diameters use addendum and dedendum directly, so the
                // parallel-clearance choice does not change them.
                mDa1 = GCalcuBevel.Ba_Da(mD1, mHa1, mRadDELTA1);
                mDa2 = GCalcuBevel.Ba_Da(mD2, mHa2, mRadDELTA2);
                mDf1 = GCalcuBevel.Ba_Df(mD1, mHf1, mRadDELTA1);
                mDf2 = GCalcuBevel.Ba_Df(mD2, mHf2, mRadDELTA2);
                // The inner-end tip diameter and, below, the inner tip distance take the face
                // angle chosen above, so they do depend on the parallel-clearance choice.
                mDai1 = GCalcuBevel.Ba_Dai(mDa1, mB1, mRadDELTAa1, mRadDELTA1);
                mDai2 = GCalcuBevel.Ba_Dai(mDa2, mB2, mRadDELTAa2, mRadDELTA2);
                mDfi1 = GCalcuBevel.Ba_Dfi(mDf1, mB1, mRadDELTAf1, mRadDELTA1);
                mDfi2 = GCalcuBevel.Ba_Dfi(mDf2, mB2, mRadDELTAf2, mRadDELTA2);
                // Uses the entered assembly distance mA1, not the design distance;
                // functionCalculate3 copies this unchanged into m_La1.
                mLa1 = GCalcuBevel.Ba_La(mA1, mRe1, mRadDELTA1, mHa1);
                mLa2 = GCalcuBevel.Ba_La(mA2, mRe2, mRadDELTA2, mHa2);
                mLai1 = GCalcuBevel.Ba_Lai(mLa1, mB1, mRadDELTAa1, mRadDELTA1);
                mLai2 = GCalcuBevel.Ba_Lai(mLa2, mB2, mRadDELTAa2, mRadDELTA2);
                // Ba_Median fills [0] median pitch diameter, [1] median addendum, [2] median
                // dedendum, [3] median module. functionCalculate3 reads the median module, and
                // functionCalculate4 reads the diameter and depths.
                double[] Median1 = new double[4];
                double[] Median2 = new double[4];
                GCalcuBevel.Ba_Median(mD1, mRadDELTA1, mRe1, mBw, mHa1, mHf1, mRadDELTAa1, mRadDELTAf1, mM1, ref Median1);
                mDm1 = Median1[0];
                mHma1 = Median1[1];
                mHmf1 = Median1[2];
                mMm1 = Median1[3];
                GCalcuBevel.Ba_Median(mD2, mRadDELTA2, mRe2, mBw, mHa2, mHf2, mRadDELTAa2, mRadDELTAf2, mM2, ref Median2);
                mDm2 = Median2[0];
                mHma2 = Median2[1];
                mHmf2 = Median2[2];
                mMm2 = Median2[3];
                // The clearance for each side combines that gear's addendum coefficient with the
                // mating gear's dedendum coefficient.
                mC1 = GCalcuBevel.Ba_C(mM1, mHac1, mHfc2);
                mC2 = GCalcuBevel.Ba_C(mM2, mHac2, mHfc1);
                // One working depth for the pair, from mM1 and both addendum coefficients.
                mHw = GCalcuBevel.Ba_Hw(mM1, mHac1, mHac2);
                mZv1 = GCalcuBevel.Ba_Zv(mZ1, mRadDELTA1);
                mZv2 = GCalcuBevel.Ba_Zv(mZ2, mRadDELTA2);
                mRv1 = GCalcuBevel.Ba_Rv(mD1, mRadDELTA1);
                mRv2 = GCalcuBevel.Ba_Rv(mD2, mRadDELTA2);
                // Both virtual base radii use the single radian pressure angle mRadAlpha.
                mRbv1 = GCalcuBevel.Ba_Rvb(mRv1, mRadAlpha);
                mRbv2 = GCalcuBevel.Ba_Rvb(mRv2, mRadAlpha);
                mAv = GCalcuBevel.Ba_Av(mRv1, mRv2);
                // The last argument here is the standard pressure angle. functionCalculate3 calls
                // the same helper with the design center distance and the working pressure angle
                // to get m_Epsiv.
                mEpsiv = GCalcuBevel.Ba_Epsiv(mRv1, mRbv1, mHa1, mRv2, mRbv2, mHa2, mAv, mRadAlpha, mM1, mRadAlpha);
            }
            catch (Exception er)
            {
                throw new Exception("計算中エラーが発生しました。" + Environment.NewLine + er.Message);
            }

            return status;
        }

        /// <summary>
        /// Second stage: chordal height and chordal thickness of each gear. It reads mZv, mRv and
        /// mHa from functionCalculate1, so that stage must have run first. functionCalculate3 reads
        /// the chordal thickness it sets.
        /// </summary>
        protected override string functionCalculate2()
        {
            string status = "";

            try
            {
                //***** 三次元計測の計算 ******
                double[] Sbar1new = new double[2];
                double[] Sbar2new = new double[2];
                GCalcuBevel.Th_Sbar(mM1, mZv1, mRv1, mHa1, ref Sbar1new);
                GCalcuBevel.Th_Sbar(mM2, mZv2, mRv2, mHa2, ref Sbar2new);
                mHbar1= Sbar1new[0];
                mHbar2 = Sbar2new[0];
                mSbar1 = Sbar1new[1];
                mSbar2 = Sbar2new[1];
            }
            catch (Exception er)
            {
                throw new Exception("計算中エラーが発生しました。" + Environment.NewLine + er.Message);
            }

            return status;
        }

        /// <summary>
        /// Third stage: applies the entered thickness changes and assembly-distance changes. It
        /// then derives design clearance, working depth, virtual center distance, working pressure
        /// angle, pitch diameters, contact ratio and backlash. It depends on functionCalculate1, on
        /// functionCalculate2 (mSbar1/2) and on setInputValues3. On success it also copies drawing
        /// values into mValueForDXF.
        /// </summary>
        protected override string functionCalculate3()
        {
            string status = "";

            try
            {
                // 歯厚増減量を入力し，歯厚と組立距離を設定した場合
                // 設計歯厚
                m_S1 = GCalcuBevel.De_S(mS1, mDeltaS1);
                m_S2 = GCalcuBevel.De_S(mS2, mDeltaS2);

                // 中央歯厚の計算
                m_Sm1 = GCalcuBevel.De_Sm(m_S1, mM1, mMm1);
                m_Sm2 = GCalcuBevel.De_Sm(m_S2, mM2, mMm2);

                // Starts from the stage-2 chordal thickness, so functionCalculate2 must already
                // have run.
                m_Sbar1 = GCalcuBevel.De_Sbar(mZv1, mSbar1, mDeltaS1);
                m_Sbar2 = GCalcuBevel.De_Sbar(mZv2, mSbar2, mDeltaS2);
                // 組立距離増減量を入力し，組立距離を設定した場合
                m_A1 = GCalcuBevel.De_A(mA1, mDeltaA1);
                m_A2 = GCalcuBevel.De_A(mA2, mDeltaA2);

                // 外端歯先距離
                m_La1 = mLa1;
                m_La2 = mLa2;

                // かみ合い時の頂げき
                double DeltaAv = GCalcuBevel.De_DeltaAv(mDeltaA1, mDeltaA2, mRadDELTA1, mRadDELTA2);
                m_C1 = GCalcuBevel.De_C(DeltaAv, mC1);
                m_C2 = GCalcuBevel.De_C(DeltaAv, mC2);

                // かみ合い歯たけ
                m_Hw = GCalcuBevel.De_Hw(DeltaAv, mHw);

                // かみ合い圧力角
                m_Av = GCalcuBevel.De_Av(DeltaAv, mAv);
                // Kept in radians for the helpers that follow; m_Alphawv holds the degree copy
                // only for display.
                double m_AlphawvRad = GCalcuBevel.De_Alphawv(m_Av, mRbv1, mRbv2);
                m_Alphawv = m_AlphawvRad * GCalcu.toDeg;

                // 設計かみ合いピッチ円半径
                double[] Rwv = new double[2];
                // De_Rwv fills [0] and [1] with the working pitch radii of sides 1 and 2, from the
                // virtual tooth counts and the design center distance.
                GCalcuBevel.De_Rwv(mZv1, mZv2, m_Av, ref Rwv);
                m_Rwv1 = Rwv[0];
                m_Rwv2 = Rwv[1];

                // 設計かみ合いピッチ円直径
                m_Dw1 = GCalcuBevel.De_Dw(m_Rwv1*2, mRadDELTA1);
                m_Dw2 = GCalcuBevel.De_Dw(m_Rwv2*2, mRadDELTA2);

                // 設計中央かみ合いピッチ円直径
                m_Dmw1 = GCalcuBevel.De_Dmw(m_Dw1, mRadDELTA1, mBw);
                m_Dmw2 = GCalcuBevel.De_Dmw(m_Dw2, mRadDELTA2, mBw);

                // 設計仮想円筒歯車かみ合い率
                m_Epsiv = GCalcuBevel.Ba_Epsiv(mRv1, mRbv1, mHa1, mRv2, mRbv2, mHa2, m_Av, mRadAlpha, mM1, m_AlphawvRad);

                // 作用歯面の弦歯厚
                double Swv1 = GCalcuBevel.De_Swv(mRadAlpha, m_AlphawvRad, mRv1*2, m_Rwv1*2, mS1);
                double Swv2 = GCalcuBevel.De_Swv(mRadAlpha, m_AlphawvRad, mRv2*2, m_Rwv2*2, mS2);
                double Sw_v1 = GCalcuBevel.De_Swv(mRadAlpha, m_AlphawvRad, mRv1*2, m_Rwv1*2, m_S1);
                double Sw_v2 = GCalcuBevel.De_Swv(mRadAlpha, m_AlphawvRad, mRv2*2, m_Rwv2*2, m_S2);
                // Backlash on the virtual gear comes from the thickness differences. If m_S1
                // equals mS1, then Sw_v1 equals Swv1 and Jtv is 0.
                double Jtv = Sw_v1 - Swv1;
                double Jtiv = Sw_v2 - Swv2;
                // バックラッシ
                double[] J = new double[4];
                // De_J fills [0] circular backlash, [1] normal backlash and [2] a combined play
                // that De_Jrx splits below.
                GCalcuBevel.De_J(Jtv, Jtiv, DeltaAv, m_AlphawvRad, m_C1, m_C2, ref J);
                mJt = J[0];
                mJn = J[1];
                // J[2] is copied out here because De_Jtheta and De_Jrx reuse the same array and
                // overwrite its elements.
                double Jrvx = J[2];
                // 角度バックラッシ
                GCalcuBevel.De_Jtheta(mJt, m_Dw1, m_Dw2, ref J);
                mJtheta1 = J[0] * GCalcu.toDeg;
                mJtheta2 = J[1] * GCalcu.toDeg;
                // 半径，軸方向の遊び
                GCalcuBevel.De_Jrx(Jrvx, mRadDELTA1, mRadDELTA2, ref J);
                mJr1 = J[0];
                mJr2 = J[1];
                mJx1 = J[2];
                mJx2 = J[3];
            }
            catch (Exception er)
            {
                throw new Exception("計算中エラーが発生しました。" + Environment.NewLine + er.Message);
            }

            // DXF作成時に使用するクラスに値を入力
            mValueForDXF.Type = mGPtype;
            // Bevel gears have one module and one pressure angle, so the normal and transverse
            // fields receive the same value.
            mValueForDXF.Mn = mM1;      // 寸法の計算（モジュール）
            mValueForDXF.Mt = mM1;
            mValueForDXF.Alphan = mAlpha1;
            mValueForDXF.Alphat = mAlpha1;
            mValueForDXF.A1 = mA1;
            mValueForDXF.A2 = mA2;
            mValueForDXF._A1 = m_A1;   // 設計組立距離
            mValueForDXF._A2 = m_A2;   // 設計組立距離
            mValueForDXF.Z1 = mZ1;
            mValueForDXF.Z2 = mZ2;
            mValueForDXF.Ha1 = mHa1;
            mValueForDXF.Ha2 = mHa2;
            mValueForDXF.Hf1 = mHf1;
            mValueForDXF.Hf2 = mHf2;
            mValueForDXF.B1 = mB1;
            mValueForDXF.B2 = mB2;
            mValueForDXF.D1 = mD1;     // 寸法の計算
            mValueForDXF.D2 = mD2;
            mValueForDXF.Da1 = mDa1;
            mValueForDXF.Da2 = mDa2;
            mValueForDXF.Df1 = mDf1;
            mValueForDXF.Df2 = mDf2;
            mValueForDXF.PAngt1 = mPAng1;
            mValueForDXF.PAngt2 = mPAng2;
            mValueForDXF._St1 = m_S1;     // 設計歯厚
            mValueForDXF._St2 = m_S2;     // 設計歯厚
            mValueForDXF.ParaC = mParaC;
            mValueForDXF.Sigma = mSIGMA;
            mValueForDXF.Re1 = mRe1;	// 外端円すい距離
            mValueForDXF.Re2 = mRe2;	// 外端円すい距離
            mValueForDXF.Delta1 = mDELTA1;	// 基準円すい角
            mValueForDXF.Delta2 = mDELTA2;	// 基準円すい角
            mValueForDXF.Deltaa1 = mDELTAa1;	// 歯先円すい角
            mValueForDXF.Deltaa2 = mDELTAa2;	// 歯先円すい角
            mValueForDXF.Deltaf1 = mDELTAf1;	// 歯底円すい角
            mValueForDXF.Deltaf2 = mDELTAf2;	// 歯底円すい角
            mValueForDXF.Rbv1 = mRbv1;	// 仮想基礎円半径
            mValueForDXF.Rbv2 = mRbv2;	// 仮想基礎円半径
            mValueForDXF.La1 = mLa1;
            mValueForDXF.La2 = mLa2;
            mValueForDXF.Lai1 = mLai1;
            mValueForDXF.Lai2 = mLai2;

            return status;
        }


        /// <summary>
        /// Fourth stage: driven speed, peripheral speeds, mesh forces, efficiencies, driven torque
        /// and root bending stress with safety factor for each gear. It needs the design diameters,
        /// design center distance, median thickness and design contact ratio from
        /// functionCalculate3, plus the speed, torque, friction, shaft and allowable-stress inputs
        /// from setInputValues4.
        /// </summary>
        protected override string functionCalculate4()
        {
            string status = "";

            try
            {
                //***** 動力伝達力の計算 ******
                mN2 = GCalcuBevel.Dr_N(mN1, mZ1, mZ2);
                // 設計かみ合いピッチ円直径
                mVw = GCalcuBevel.Dr_Vw(mN1, m_Dw1);
                mVmw = GCalcuBevel.Dr_Vw(mN1, m_Dmw1);
                // Recomputed from m_Av and the base radii rather than read from m_Alphawv, which
                // is stored in degrees.
                double m_AlphawvRad = GCalcuBevel.De_Alphawv(m_Av, mRbv1, mRbv2);
                double[] F = new double[5];
                // Dr_F fills [0] tangential force at the median working circle, [1] and [2] axial
                // forces of sides 1 and 2, [3] and [4] radial forces of sides 1 and 2.
                GCalcuBevel.Dr_F(mT1, m_Dmw1, m_AlphawvRad, mRadDELTA1, mRadDELTA2, ref F);
                mFmw = F[0];
                mFwx1 = F[1];
                mFwx2 = F[2];
                mFwr1 = F[3];
                mFwr2 = F[4];
                double[] Effi = new double[3];
                // Dr_Effi receives the average of the two axial forces and the average of the two
                // radial forces; for example, axial forces of 100 N and 300 N are passed as 200 N.
                // It fills [0] mesh efficiency, [1] shaft efficiency and [2] total efficiency.
                GCalcuBevel.Dr_Effi(mMu, mZ1, mZ2, mT1, mDshaft, (mFwx1 + mFwx2) / 2.0, (mFwr1 + mFwr2) / 2.0, ref Effi);
                mEffiw = Effi[0];
                mEffiShaft = Effi[1];
                mEffiTotal = Effi[2];
                // The driven torque takes the total efficiency just computed, so Dr_Effi must run
                // first.
                mT2 = GCalcuBevel.Dr_T(mT1, mZ1, mZ2, mEffiTotal);
                double[] mVirtual = new double[5];
                // Dr_Virtualm fills five virtual spur gear values for one gear. The same array is
                // reused for the second gear, so the first gear's values are copied into locals
                // before the second call overwrites them.
                GCalcuBevel.Dr_Virtualm(mDm1, mRadDELTA1, mRadAlpha, mHma1, mHmf1, m_Dmw1, ref mVirtual);	// 仮想平歯車の計算結果
                double mMvtm12 = mVirtual[0];
                double mhta1 = mVirtual[1];
                double mhfa1 = mVirtual[2];
                double mMtm1 = mVirtual[3];
                double mbta1 = mVirtual[4];
                GCalcuBevel.Dr_Virtualm(mDm2, mRadDELTA2, mRadAlpha, mHma2, mHmf2, m_Dmw2, ref mVirtual);	// 仮想平歯車の計算結果
                double mMvtm22 = mVirtual[0];
                double mhta2 = mVirtual[1];
                double mhfa2 = mVirtual[2];
                double mMtm2 = mVirtual[3];
                double mbta2 = mVirtual[4];
                // GCalcuStrength keeps its inputs and results in static members. Each gear needs
                // the sequence setItemValues, calcuToothBendingStrength, then a read of mSigmaf
                // and mSF. Side 1 results must be read before the side 2 call replaces them. Both
                // gears take the same tangential force mFmw and contact ratio m_Epsiv, with their
                // own radial force and allowable stress.
                GCalcuStrength.setItemValues(mMm1, mRfc1, mAlpha1, 0, mZ1, mMvtm12, mhta1, mhfa1, mMtm1, mBw, mbta1, m_Sm1, m_Epsiv, 0, mFmw, mFwr1, mSigmafp1);
                GCalcuStrength.calcuToothBendingStrength();
                mSigmaf1 = GCalcuStrength.mSigmaf;
                mSF1 = GCalcuStrength.mSF;
                GCalcuStrength.setItemValues(mMm2, mRfc2, mAlpha2, 0, mZ2, mMvtm22, mhta2, mhfa2, mMtm2, mBw, mbta2, m_Sm2, m_Epsiv, 0, mFmw, mFwr2, mSigmafp2);
                GCalcuStrength.calcuToothBendingStrength();
                mSigmaf2 = GCalcuStrength.mSigmaf;
                mSF2 = GCalcuStrength.mSF;
            }
            catch (Exception er)
            {
                throw new Exception("計算中エラーが発生しました。" + Environment.NewLine + er.Message);
            }

            // Filled only when the try block succeeds. The driven speed and torque go into
            // mNTValue as default-format strings, and the ratio inputs, outputs and efficiency go
            // into mValueForGT.
            mNTValue[0] = mN2.ToString();
            mNTValue[1] = mT2.ToString();
            mValueForGT.Type = mGPtype;
            mValueForGT.Mn = mM1;
            mValueForGT.Z1 = mZ1;
            mValueForGT.Z2 = mZ2;
            mValueForGT.Effi = mEffiTotal;
            mValueForGT.N1 = mN1;
            mValueForGT.N2 = mN2;
            mValueForGT.T1 = mT1;
            mValueForGT.T2 = mT2;
            // JfixOut receives the side-1 angular backlash and JfixIn the side-2 angular backlash,
            // both in degrees.
            mValueForGT.JfixOut = mJtheta1;
            mValueForGT.JfixIn = mJtheta2;

            return status;
        }
        /// <summary>
        /// Reads the basic inputs by fixed index: 0 module, 1 pressure angle, 2 addendum
        /// coefficient, 3 dedendum coefficient, 4 fillet radius coefficient, 5 shaft angle, 8
        /// parallel-clearance string, 9 and 10 tooth counts, 11 and 12 assembly distances, 13 and
        /// 14 face widths. Indices 6 and 7 are not read, so this layout differs from the row order
        /// of mItemNamesBevel1.
        /// </summary>
        protected override void setInputValues1(string[] values)
        {
            try
            {
                mM1 = double.Parse(values[0]);
                mM2 = mM1;
                mAlpha1 = double.Parse(values[1]);
                mAlpha2 = mAlpha1;
                mHac1 = double.Parse(values[2]);
                mHac2 = mHac1;
                mHfc1 = double.Parse(values[3]);
                mHfc2 = mHfc1;
                mRfc1 = double.Parse(values[4]);
                mRfc2 = mRfc1;
                // Rejects any value below 0.1 except exactly 0. For example, 0.05 and -1 are
                // rejected, while 0, 0.1 and 0.3 pass. Fields parsed before this check keep their
                // new values when it throws.
                if ((mRfc1 < 0.1) && (mRfc1 != 0))
                {
                    throw new Exception("歯底すみ肉半径係数は 0.1 以上、又は 0 の必要があります。");
                }
                mSIGMA = double.Parse(values[5]);
                mParaC = values[8];
                mZ1 = int.Parse(values[9]);
                mZ2 = int.Parse(values[10]);
                mA1 = double.Parse(values[11]);
                mA2 = double.Parse(values[12]);
                mB1 = double.Parse(values[13]);
                mB2 = double.Parse(values[14]);

            }
            catch (Exception er)
            {
                // The range error above is caught here too, and its message passes through
                // unchanged. Parse errors carry their own non-empty messages, so the generic text
                // is used only for an exception whose message is empty.
                string messageTemp;
                if (er.Message != "")
                {
                    messageTemp = er.Message;
                }
                else
                {
                    messageTemp = "不適切な入力があります。";
                }
                throw new Exception(messageTemp);
            }
        }

        /// <summary>
        /// The chordal measurement stage has no inputs of its own.
        /// </summary>
        protected override void setInputValues2(string[] values)
        {
        }

        /// <summary>
        /// Reads the thickness changes at indices 0 and 1 and the assembly-distance changes at 2
        /// and 3. Any parse failure is reported with the generic message only.
        /// </summary>
        protected override void setInputValues3(string[] values)
        {
            try
            {
                mDeltaS1 = double.Parse(values[0]);
                mDeltaS2 = double.Parse(values[1]);
                mDeltaA1 = double.Parse(values[2]);
                mDeltaA2 = double.Parse(values[3]);
            }
            catch (Exception)
            {
                throw new Exception("不適切な入力があります。");
            }
        }

        /// <summary>
        /// Reads 0 driving speed, 1 driving torque, 2 friction coefficient, 3 mean shaft diameter,
        /// 4 and 5 material names stored as given, 6 and 7 allowable bending stresses. Any failure
        /// gives the generic message.
        /// </summary>
        protected override void setInputValues4(string[] values)
        {
            try
            {
                mN1 = double.Parse(values[0]);
                mT1 = double.Parse(values[1]);
                mMu = double.Parse(values[2]);
                mDshaft = double.Parse(values[3]);
                mMate1 = values[4];
                mMate2 = values[5];
                mSigmafp1 = double.Parse(values[6]);
                mSigmafp2 = double.Parse(values[7]);
            }
            catch (Exception)
            {
                throw new Exception("不適切な入力があります。");
            }
        }

        /// <summary>
        /// Builds side 1 of the basic table with one entry per row of mItemNamesBevel1. Rows for
        /// pair values (5, 6, 9, 30, 35, 36) stay empty here and are filled by makeBasicItemsW.
        /// Entered values print with default ToString, and calculated ones use mValueFormat.
        /// </summary>
        protected override void makeBasicItems1()
        {
            mBasicItems1 = new string[mItemNames1.GetLength(0)];
            mBasicItems1[0] = mM1.ToString();
            mBasicItems1[1] = mAlpha1.ToString();
            mBasicItems1[2] = mHac1.ToString();
            mBasicItems1[3] = mHfc1.ToString();
            mBasicItems1[4] = mRfc1.ToString();
            mBasicItems1[5] = "";
            mBasicItems1[6] = "";
            mBasicItems1[7] = mZ1.ToString();
            mBasicItems1[8] = mB1.ToString();
            mBasicItems1[9] = "";
            mBasicItems1[10] = mD1.ToString(mValueFormat);
            mBasicItems1[11] = mDELTA1.ToString(mValueFormat);
            mBasicItems1[12] = mRe1.ToString(mValueFormat);
            mBasicItems1[13] = mP1.ToString(mValueFormat);
            mBasicItems1[14] = mPAng1.ToString(mValueFormat);
            mBasicItems1[15] = mS1.ToString(mValueFormat);
            mBasicItems1[16] = mH1.ToString(mValueFormat);
            mBasicItems1[17] = mHa1.ToString(mValueFormat);
            mBasicItems1[18] = mHf1.ToString(mValueFormat);
            mBasicItems1[19] = mRf1.ToString(mValueFormat);
            mBasicItems1[20] = mDELTAa1.ToString(mValueFormat);
            mBasicItems1[21] = mDELTAf1.ToString(mValueFormat);
            mBasicItems1[22] = mDa1.ToString(mValueFormat);
            mBasicItems1[23] = mDf1.ToString(mValueFormat);
            mBasicItems1[24] = mDai1.ToString(mValueFormat);
            mBasicItems1[25] = mDfi1.ToString(mValueFormat);
            mBasicItems1[26] = mA1.ToString(mValueFormat);
            mBasicItems1[27] = mLa1.ToString(mValueFormat);
            mBasicItems1[28] = mLai1.ToString(mValueFormat);
            mBasicItems1[29] = mC1.ToString(mValueFormat);
            mBasicItems1[30] = "";
            mBasicItems1[31] = mDm1.ToString(mValueFormat);
            mBasicItems1[32] = mZv1.ToString(mValueFormat);
            mBasicItems1[33] = mRv1.ToString(mValueFormat);
            mBasicItems1[34] = mRbv1.ToString(mValueFormat);
            mBasicItems1[35] = "";
            mBasicItems1[36] = "";
        }

        protected override void makeBasicItems2()
        {
            // Sized from the same table as side 1; the rows left empty match makeBasicItems1.
            mBasicItems2 = new string[mItemNames1.GetLength(0)];
            mBasicItems2[0] = mM2.ToString();
            mBasicItems2[1] = mAlpha2.ToString();
            mBasicItems2[2] = mHac2.ToString();
            mBasicItems2[3] = mHfc2.ToString();
            mBasicItems2[4] = mRfc2.ToString();
            mBasicItems2[5] = "";
            mBasicItems2[6] = "";
            mBasicItems2[7] = mZ2.ToString();
            mBasicItems2[8] = mB2.ToString();
            mBasicItems2[9] = "";
            mBasicItems2[10] = mD2.ToString(mValueFormat);
            mBasicItems2[11] = mDELTA2.ToString(mValueFormat);
            mBasicItems2[12] = mRe2.ToString(mValueFormat);
            mBasicItems2[13] = mP2.ToString(mValueFormat);
            mBasicItems2[14] = mPAng2.ToString(mValueFormat);
            mBasicItems2[15] = mS2.ToString(mValueFormat);
            mBasicItems2[16] = mH2.ToString(mValueFormat);
            mBasicItems2[17] = mHa2.ToString(mValueFormat);
            mBasicItems2[18] = mHf2.ToString(mValueFormat);
            mBasicItems2[19] = mRf2.ToString(mValueFormat);
            mBasicItems2[20] = mDELTAa2.ToString(mValueFormat);
            mBasicItems2[21] = mDELTAf2.ToString(mValueFormat);
            mBasicItems2[22] = mDa2.ToString(mValueFormat);
            mBasicItems2[23] = mDf2.ToString(mValueFormat);
            mBasicItems2[24] = mDai2.ToString(mValueFormat);
            mBasicItems2[25] = mDfi2.ToString(mValueFormat);
            mBasicItems2[26] = mA2.ToString(mValueFormat);
            mBasicItems2[27] = mLa2.ToString(mValueFormat);
            mBasicItems2[28] = mLai2.ToString(mValueFormat);
            mBasicItems2[29] = mC2.ToString(mValueFormat);
            mBasicItems2[30] = "";
            mBasicItems2[31] = mDm2.ToString(mValueFormat);
            mBasicItems2[32] = mZv2.ToString(mValueFormat);
            mBasicItems2[33] = mRv2.ToString(mValueFormat);
            mBasicItems2[34] = mRbv2.ToString(mValueFormat);
            mBasicItems2[35] = "";
            mBasicItems2[36] = "";
        }

        /// <summary>
        /// Fills only the pair rows: shaft angle, the parallel-clearance string as entered,
        /// effective face width, working depth, virtual center distance and virtual contact ratio.
        /// Every other index is empty.
        /// </summary>
        protected override void makeBasicItemsW()
        {
            mBasicItemsW = new string[mItemNames1.GetLength(0)];
            mBasicItemsW[0] = "";
            mBasicItemsW[1] = "";
            mBasicItemsW[2] = "";
            mBasicItemsW[3] = "";
            mBasicItemsW[4] = "";
            mBasicItemsW[5] = mSIGMA.ToString();
            mBasicItemsW[6] = mParaC;
            mBasicItemsW[7] = "";
            mBasicItemsW[8] = "";
            mBasicItemsW[9] = mBw.ToString();
            mBasicItemsW[10] = "";
            mBasicItemsW[11] = "";
            mBasicItemsW[12] = "";
            mBasicItemsW[13] = "";
            mBasicItemsW[14] = "";
            mBasicItemsW[15] = "";
            mBasicItemsW[16] = "";
            mBasicItemsW[17] = "";
            mBasicItemsW[18] = "";
            mBasicItemsW[19] = "";
            mBasicItemsW[20] = "";
            mBasicItemsW[21] = "";
            mBasicItemsW[22] = "";
            mBasicItemsW[23] = "";
            mBasicItemsW[24] = "";
            mBasicItemsW[25] = "";
            mBasicItemsW[26] = "";
            mBasicItemsW[27] = "";
            mBasicItemsW[28] = "";
            mBasicItemsW[29] = "";
            mBasicItemsW[30] = mHw.ToString(mValueFormat);
            mBasicItemsW[31] = "";
            mBasicItemsW[32] = "";
            mBasicItemsW[33] = "";
            mBasicItemsW[34] = "";
            mBasicItemsW[35] = mAv.ToString(mValueFormat);
            mBasicItemsW[36] = mEpsiv.ToString(mValueFormat);
        }

        protected override void makeWDmItems1()
        {
            // Index 0 is chordal height and index 1 chordal thickness, both from
            // functionCalculate2.
            mWDmItems1 = new string[mItemNames2.GetLength(0)];
            mWDmItems1[0] = mHbar1.ToString(mValueFormat);
            mWDmItems1[1] = mSbar1.ToString(mValueFormat);
        }

        protected override void makeWDmItems2()
        {
            mWDmItems2 = new string[mItemNames2.GetLength(0)];
            mWDmItems2[0] = mHbar2.ToString(mValueFormat);
            mWDmItems2[1] = mSbar2.ToString(mValueFormat);
        }

        protected override void makeDesignItems1()
        {
            // Side 1 design rows. The entered changes at 0 and 3 print with default ToString. Rows
            // 6, 9, 10, 12, 13 and 14 are pair values left to makeDesignItemsW, and the angular
            // backlash at row 15 is already in degrees.
            mDesignItems1 = new string[mItemNames3.GetLength(0)];
            mDesignItems1[0] = mDeltaS1.ToString();
            mDesignItems1[1] = m_S1.ToString(mValueFormat);
            mDesignItems1[2] = m_Sbar1.ToString(mValueFormat);
            mDesignItems1[3] = mDeltaA1.ToString();
            mDesignItems1[4] = m_A1.ToString(mValueFormat);
            mDesignItems1[5] = m_C1.ToString(mValueFormat);
            mDesignItems1[6] = "";
            mDesignItems1[7] = m_Dw1.ToString(mValueFormat);
            mDesignItems1[8] = m_Dmw1.ToString(mValueFormat);
            mDesignItems1[9] = "";
            mDesignItems1[10] = "";
            mDesignItems1[11] = m_Rwv1.ToString(mValueFormat);
            mDesignItems1[12] = "";
            mDesignItems1[13] = "";
            mDesignItems1[14] = "";
            mDesignItems1[15] = mJtheta1.ToString(mValueFormat);
            mDesignItems1[16] = mJr1.ToString(mValueFormat);
            mDesignItems1[17] = mJx1.ToString(mValueFormat);
        }

        protected override void makeDesignItems2()
        {
            // Mirrors makeDesignItems1 with the side-2 fields.
            mDesignItems2 = new string[mItemNames3.GetLength(0)];
            mDesignItems2[0] = mDeltaS2.ToString();
            mDesignItems2[1] = m_S2.ToString(mValueFormat);
            mDesignItems2[2] = m_Sbar2.ToString(mValueFormat);
            mDesignItems2[3] = mDeltaA2.ToString();
            mDesignItems2[4] = m_A2.ToString(mValueFormat);
            mDesignItems2[5] = m_C2.ToString(mValueFormat);
            mDesignItems2[6] = "";
            mDesignItems2[7] = m_Dw2.ToString(mValueFormat);
            mDesignItems2[8] = m_Dmw2.ToString(mValueFormat);
            mDesignItems2[9] = "";
            mDesignItems2[10] = "";
            mDesignItems2[11] = m_Rwv2.ToString(mValueFormat);
            mDesignItems2[12] = "";
            mDesignItems2[13] = "";
            mDesignItems2[14] = "";
            mDesignItems2[15] = mJtheta2.ToString(mValueFormat);
            mDesignItems2[16] = mJr2.ToString(mValueFormat);
            mDesignItems2[17] = mJx2.ToString(mValueFormat);
        }

        protected override void makeDesignItemsW()
        {
            // Fills only the pair rows: working depth, virtual center distance, working pressure
            // angle in degrees, design contact ratio, and circular and normal backlash.
            mDesignItemsW = new string[mItemNames3.GetLength(0)];
            mDesignItemsW[0] = "";
            mDesignItemsW[1] = "";
            mDesignItemsW[2] = "";
            mDesignItemsW[3] = "";
            mDesignItemsW[4] = "";
            mDesignItemsW[5] = "";
            mDesignItemsW[6] = m_Hw.ToString(mValueFormat);
            mDesignItemsW[7] = "";
            mDesignItemsW[8] = "";
            mDesignItemsW[9] = m_Av.ToString(mValueFormat);
            mDesignItemsW[10] = m_Alphawv.ToString(mValueFormat);
            mDesignItemsW[11] = "";
            mDesignItemsW[12] = m_Epsiv.ToString(mValueFormat);
            mDesignItemsW[13] = mJt.ToString(mValueFormat);
            mDesignItemsW[14] = mJn.ToString(mValueFormat);
            mDesignItemsW[15] = "";
            mDesignItemsW[16] = "";
            mDesignItemsW[17] = "";
        }

        protected override void makeDriveItems1()
        {
            // Side 1 drive rows: speed, torque, axial and radial force, bending stress, material,
            // allowable stress and safety factor. Rows 1 to 6 and 8 belong to the pair column.
            mDriveItems1 = new string[mItemNames4.GetLength(0)];
            mDriveItems1[0] = mN1.ToString(mValueFormat);
            mDriveItems1[1] = "";
            mDriveItems1[2] = "";
            mDriveItems1[3] = "";
            mDriveItems1[4] = "";
            mDriveItems1[5] = "";
            mDriveItems1[6] = "";
            mDriveItems1[7] = mT1.ToString(mValueFormat);
            mDriveItems1[8] = "";
            mDriveItems1[9] = mFwx1.ToString(mValueFormat);
            mDriveItems1[10] = mFwr1.ToString(mValueFormat);
            mDriveItems1[11] = mSigmaf1.ToString(mValueFormat);
            mDriveItems1[12] = mMate1;
            // An empty material name is written as a single full-width space instead of an empty
            // string.
            if (mMate1 == "")
            {
                mDriveItems1[12] = "　";
            }
            mDriveItems1[13] = mSigmafp1.ToString(mValueFormat);
            mDriveItems1[14] = mSF1.ToString(mValueFormat);
        }

        protected override void makeDriveItems2()
        {
            // Mirrors makeDriveItems1 with the driven speed, driven torque and side-2 forces,
            // stress and material.
            mDriveItems2 = new string[mItemNames4.GetLength(0)];
            mDriveItems2[0] = mN2.ToString(mValueFormat);
            mDriveItems2[1] = "";
            mDriveItems2[2] = "";
            mDriveItems2[3] = "";
            mDriveItems2[4] = "";
            mDriveItems2[5] = "";
            mDriveItems2[6] = "";
            mDriveItems2[7] = mT2.ToString(mValueFormat);
            mDriveItems2[8] = "";
            mDriveItems2[9] = mFwx2.ToString(mValueFormat);
            mDriveItems2[10] = mFwr2.ToString(mValueFormat);
            mDriveItems2[11] = mSigmaf2.ToString(mValueFormat);
            mDriveItems2[12] = mMate2;
            if (mMate2 == "")
            {
                mDriveItems2[12] = "　";
            }
            mDriveItems2[13] = mSigmafp2.ToString(mValueFormat);
            mDriveItems2[14] = mSF2.ToString(mValueFormat);
        }

        protected override void makeDriveItemsW()
        {
            // Pair column: the peripheral speed at the design pitch diameter, friction coefficient
            // and mean shaft diameter as entered, the three efficiencies, and the median
            // tangential force. mVmw is not shown in any table.
            mDriveItemsW = new string[mItemNames4.GetLength(0)];
            mDriveItemsW[0] = "";
            mDriveItemsW[1] = mVw.ToString(mValueFormat);
            mDriveItemsW[2] = mMu.ToString();
            mDriveItemsW[3] = mDshaft.ToString();
            mDriveItemsW[4] = mEffiw.ToString(mValueFormat);
            mDriveItemsW[5] = mEffiShaft.ToString(mValueFormat);
            mDriveItemsW[6] = mEffiTotal.ToString(mValueFormat);
            mDriveItemsW[7] = "";
            mDriveItemsW[8] = mFmw.ToString(mValueFormat);
            mDriveItemsW[9] = "";
            mDriveItemsW[10] = "";
            mDriveItemsW[11] = "";
            mDriveItemsW[12] = "";
            mDriveItemsW[13] = "";
            mDriveItemsW[14] = "";
        }

        /// <summary>
        /// Returns an empty status and leaves dxf as passed in. The drawing values for this pair
        /// are gathered in mValueForDXF by functionCalculate3.
        /// </summary>
        protected override string functionMakeDxfFile(ref DxfFile dxf)
        {
            return "";
        }
    }
}
