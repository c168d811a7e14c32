/*
 * Computes and lists the dimensions, tooth-thickness gauges, design values and running figures of
 * a normal-module worm driving a helical gear, as a GPair subclass. The setInputValuesN methods
 * parse string arrays into fields. The matching functionCalculateN methods turn those fields into
 * results through the GCalcuWorm, GCalcuHelical and GCalcuStrength helpers, and the make...Items
 * methods render the results as string arrays whose rows follow the item-name tables. All state
 * lives in protected fields shared by these steps, so each input set must be parsed before its
 * calculation, and calculations must run in order 1, 2, 3, 4, because each later one reads earlier
 * results. Calculation failures are rethrown with a common prefix, and calculations 3 and 4 also
 * hand values on to mValueForDXF and mValueForGT.
 */
using System;

namespace GearsTrain
{
    /// <summary>
    /// Holds every input and result of the pair in fields. Suffix 1 is the worm, suffix 2 the
    /// helical gear, and no suffix a value of the pair. A leading m_ marks a design value from
    /// calculation 3 or a computed gauge suggestion from calculation 1.
    /// </summary>
    class GPWormAndHelical : GPair
    {
        //歯車対の入力値
        //歯車１、２共通の入力値
        protected double mMn1;  		//歯直角モジュール
        /// <summary>
        /// Copied from mMn1 in setInputValues1, as mAlphan2, mHac2, mHfc2 and mRfc2 are from their
        /// gear-1 fields, so both members share one module, pressure angle and set of depth
        /// coefficients.
        /// </summary>
        protected double mMn2;
        /// <summary>
        /// Never parsed from input: functionCalculate1 sets it from the transverse conversion and
        /// gives mMt2 the same value.
        /// </summary>
        protected double mMx1;  		//軸方向／正面モジュール

        protected double mMt2;

        /// <summary>
        /// Entered in degrees; the calculations work with its radian copy mRadAlphan.
        /// </summary>
        protected double mAlphan1;  	//歯直角圧力角

        protected double mAlphan2;

        /// <summary>
        /// Degree form of mRadAlphax, written back for display; mAlphat2 always holds the same
        /// number.
        /// </summary>
        protected double mAlphax1;  	//軸平面／正面圧力角

        protected double mAlphat2;

        protected double mHac1;  	//歯末のたけ係数

        protected double mHac2;

        protected double mHfc1;  	//歯元のたけ係数

        protected double mHfc2;

        protected double mRfc1;  	//歯底すみ肉半径係数

        protected double mRfc2;

        /// <summary>
        /// Derived in functionCalculate1 rather than entered, and mBeta2 receives the same degree
        /// value, so the gear's helix angle equals the worm's lead angle in this pair.
        /// </summary>
        protected double mGamma1;   //進み角
        protected double mBeta2;    //ねじれ角
        /// <summary>
        /// Kept exactly as entered text and passed unchanged to the list and to mValueForDXF.
        /// </summary>
        protected string mHand1;  	//進み方向
        protected string mHand2;  	//ねじれ方向
        /// <summary>
        /// Parsed with int.Parse, so a fractional entry fails input parsing.
        /// </summary>
        protected int mZ1;  	//条数
        protected int mZ2;  	//ねじれ歯車歯数

        protected double mZv1;  	//相当平歯車歯数
        protected double mZv2;  	//相当平歯車歯数
        /// <summary>
        /// Only the gear carries a profile shift; the worm's depth calculation and the DXF record
        /// use 0 in its place.
        /// </summary>
        protected double mXn2;		//転位係数
        protected double mXt2;		//正面転位係数
        protected double mB1;	//歯幅
        protected double mB2;	//歯幅
        protected double mBw;	//有効歯幅
        protected double mD1;	//基準円直径
        protected double mD2;	//基準円直径
        protected double mQc1;	//直径係数
        protected double mDb1;  //基礎円直径
        protected double mDb2;  //基礎円直径
        protected double mPz1;	//リード
        protected double mPz2;	//リード
        protected double mPn1;	//歯直角ピッチ
        protected double mPn2;	//歯直角ピッチ

        protected double mPx1;	//正面ピッチ
        protected double mPt2;	//正面ピッチ
        protected double mPAngt2;	//正面ピッチ角

        protected double mSn1;	//歯直角歯厚
        protected double mSn2;	//歯直角歯厚

        protected double mSx1;	//軸方向／正面歯厚

        protected double mSt2;	//軸方向／正面歯厚
        protected double mSan1;	//頂部幅
        protected double mSan2;	//頂部幅
        protected double mH1;	//歯たけ
        protected double mH2;	//歯たけ
        protected double mHa1;	//歯末のたけ
        protected double mHa2;	//歯末のたけ
        protected double mHf1;	//歯元のたけ
        protected double mHf2;	//歯元のたけ
        protected double mRf1;	//歯底すみ肉半径
        protected double mRf2;	//歯底すみ肉半径
        protected double mDa1;	//歯先円直径
        protected double mDa2;	//歯先円直径
        protected double mDf1;	//歯底円直径
        protected double mDf2;	//歯底円直径
        protected double mA;	//中心距離
        protected double mDw1;	//かみ合いピッチ円直径
        protected double mDw2;	//かみ合いピッチ円直径
        protected double mC1;	//頂げき
        protected double mC2;	//頂げき
        protected double mHw;	//かみ合い歯たけ
        protected double mEpsia;	//正面かみ合い率
        protected double mEpsib;
        /// <summary>
        /// Computed span tooth count, stored as double for display; the integer mZm2 used for span
        /// measurement is entered separately in setInputValues2.
        /// </summary>
        protected double m_Zm2;	//（計算）またぎ歯数
        /// <summary>
        /// Computed ball or pin diameters shown in the list; the measurements in calculation 2 use
        /// the entered mDp1 and mDp2 instead.
        /// </summary>
        protected double m_Dp1;  //求められた3本／オーバ玉直径
        protected double m_Dp2;  //求められた3本／オーバ玉直径
        //歯車１、２固有の入力値
        protected double mHbar1;	//弦歯たけ
        protected double mHbar2;	//弦歯たけ
        protected double mSbar1;	//弦歯厚さ
        protected double mSbar2;	//弦歯厚さ
        protected int mZm2;	//またぎ歯数

        protected double mW2;	//またぎ歯厚
        protected double mDp1;	//３本／オーバボール直径
        protected double mDp2;	//３本／オーバボール直径
        protected double mDm1;	//３本／オーバボール寸法
        protected double mDm2;	//３本／オーバボール寸法
        //設計値
        //歯車１、２共通の入力値
        protected double mDeltaSx1;	//軸方向／正面歯厚増減量
        protected double mDeltaSt2;	//軸方向／正面歯厚増減量
        //歯車１、２共通の計算値
        protected double m_Sx1;	//設計軸方向／正面歯厚
        protected double m_St2;	//設計軸方向／正面歯厚
        //歯車１、２固有の計算値
        protected double m_Sn1;	//設計歯直角歯厚
        protected double m_Sn2;	//設計歯直角歯厚
        protected double m_San1;	//設計頂部幅
        protected double m_San2;	//設計頂部幅
        protected double m_Sbar1;	//設計歯直角弦歯厚
        protected double m_Sbar2;	//設計歯直角弦歯厚
        protected double m_W2;	//設計またぎ歯厚
        protected double m_Dm1;	//設計３本／オーバボール寸法
        protected double m_Dm2;	//設計３本／オーバボール寸法
        //歯車１、２共通の入力値
        protected double mDeltaA;	//中心距離増減量
        //歯車１、２共通の計算値
        protected double m_A;	//設計中心距離
        protected double m_Dw1;	//設計かみ合いピッチ円直径
        protected double m_Dw2;	//設計かみ合いピッチ円直径
        protected double m_Bw;	//設計有効歯幅
        protected double m_C1;	//設計頂げき
        protected double m_C2;	//設計頂げき
        protected double m_Hw;	//設計かみ合い歯たけ
        protected double m_Epsia;	//設計正面かみ合い率
        /// <summary>
        /// Backlash results unpacked from De_J in calculation 3; the two angular values are stored
        /// in degrees.
        /// </summary>
        protected double mJt1;	//円周方向バックラッシ
        protected double mJt2;	//円周方向バックラッシ
        protected double mJn;	//法線方向バックラッシ
        protected double mJtheta1;	//角度バックラッシ
        protected double mJtheta2;	//角度バックラッシ
        protected double mJr;	//半径方向の遊び
        //運転曲線の入力値
        //歯車１、２共通の入力値
        protected double mN1;
        protected double mN2;	//回転数
        protected double mVw1;
        protected double mVw2;	//かみ合いピッチ円周速度

        protected double mMu;	//摩擦係数

        protected double mDshaft;	//歯車軸直径
        //歯車１、２固有の入力値
        protected double mEffiwR;
        protected double mEffiwI;	//かみ合い効率

        protected double mEffiShaft;	//軸効率

        protected double mEffiTotal;	//伝達効率

        protected double mT1;
        protected double mT2;	//トルク

        protected double mFwt1;
        protected double mFwt2;	//かみ合いピッチ円周接線力

        protected double mFwx1;
        protected double mFwx2;	//軸方向力

        protected double mFwr;	//半径方向力
        //歯車１、２共通の計算値
        protected string mMate1;
        protected string mMate2;	//材料

        protected double mSigmafp1;
        protected double mSigmafp2;	//材料の許容歯元曲げ応力

        protected double mSigmaf1;
        protected double mSigmaf2;	//歯元曲げ応力

        protected double mSF1;
        protected double mSF2;	//曲げ強さ安全率
        /// <summary>
        /// Radian copies passed to every helper call; the matching degree fields serve display and
        /// the DXF record.
        /// </summary>
        protected double mRadAlphan;	//歯直角圧力角（ラジアン）
        protected double mRadGamma;	//進み角（ラジアン）

        protected double mRadBeta;	//ねじれ角（ラジアン）

        protected double mRadAlphax;	//軸平面／正面圧力角（ラジアン）

        protected double mRadAlphat;	//正面圧力角（ラジアン）

        //入力様式のアイテム名
        //入力２（寸法）の画面、一覧のアイテム名配列
        private string[,] mItemNamesWormHeli1 =
        {
              {"歯直角モジュール","ｍｍ"},{"軸方向／正面モジュール","ｍｍ"},
              {"歯直角圧力角","°"},{"軸平面／正面圧力角","°"},
              {"歯末のたけ係数","―"},{"歯元のたけ係数","―"},
              {"歯底すみ肉半径係数","―"},
              {"進み角／ねじれ角","°"},{"ねじれ方向","―"},{"条数／歯数","―"},
              {"相当平歯車歯数","―"},{"歯直角転位係数","―"},
              {"正面転位係数","―"},
              {"歯\u3000幅","ｍｍ"},{"有効歯幅","ｍｍ"},
              {"基準円直径","ｍｍ"},{"直径係数","―"},
              {"基礎円直径","ｍｍ"},{"リード","ｍｍ"},
              {"歯直角ピッチ","ｍｍ"},{"軸方向／正面ピッチ","ｍｍ"},
              {"正面ピッチ角","°"},{"歯直角歯厚","ｍｍ"},
              {"軸方向／正面歯厚","ｍｍ"},
              {"頂部幅","ｍｍ"},{"歯たけ","ｍｍ"},
              {"歯末のたけ","ｍｍ"},{"歯元のたけ","ｍｍ"},
              {"歯底すみ肉半径","ｍｍ"},{"歯先円直径","ｍｍ"},
              {"歯底円直径","ｍｍ"},
              {"中心距離","ｍｍ"},
              {"かみ合いピッチ円直径","ｍｍ"},
              {"頂げき","ｍｍ"},{"かみ合い歯たけ","ｍｍ"},
              {"正面かみ合い率","―"},{"（計算またぎ歯数","―）"},
              {"（計算三針／オーバ玉直径","ｍｍ）"},
        };
        //入力様式２（ゲージ）の画面、一覧のアイテム名配列
        private string[,] mItemNamesWormHeli2 =
        {
            {"弦高さ","ｍｍ"},{"歯直角弦歯厚","ｍｍ"},
            {"またぎ歯数","―"},{"またぎ歯厚","ｍｍ"},
            {"三針／オーバ玉直径","ｍｍ"},
            {"三針／オーバ玉寸法","ｍｍ"},
        };
        //入力3（設計寸法）の画面、一覧のアイテム名配列
        private string[,] mItemNamesWormHeli3 =
        {
            {"軸方向／正面歯厚増減量","ｍｍ"},
            {"設計軸方向／正面歯厚","ｍｍ"},
            {"設計歯直角歯厚","ｍｍ"},
            {"設計頂部幅","ｍｍ"},
            {"設計歯直角弦歯厚","ｍｍ"},
            {"設計またぎ歯厚","ｍｍ"},
            {"設計三針／オーバ玉寸法","ｍｍ"},
            {"中心距離増減量","ｍｍ"},{"設計中心距離","ｍｍ"},
            {"設計かみ合いピッチ円直径","ｍｍ"},
            {"設計有効歯幅","ｍｍ"},{"設計頂げき","ｍｍ"},
            {"設計かみ合い歯たけ","ｍｍ"},
            {"設計正面かみ合い率","―"},
            {"円周方向バックラッシ","ｍｍ"},
            {"法線方向バックラッシ","ｍｍ"},
            {"角度バックラッシ","°"},
            {"半径方向の遊び","ｍｍ"},
        };
        //入力様式４（運転曲線）の画面、一覧のアイテム名配列
        private string[,] mItemNamesWormHeli4 =
        {
            {"回転数","ｍｉｎ⁻¹"},{"かみ合いピッチ円周速度","ｍｍ/ｓ"},
            {"摩擦係数","―"},
            {"歯車軸直径平均","ｍｍ"},
            {"かみ合い効率","―"},{"軸効率","―"},{"伝達効率","―"},
            {"トルク","Ｎ・ｍｍ"},
            {"かみ合いピッチ円接線力","Ｎ"},
            {"軸方向力","Ｎ"},{"半径方向力","Ｎ"},
            {"歯元曲げ応力","ＭＰａ"},
            {"材料名","―"},
            {"材料の許容歯元曲げ応力","ＭＰａ"},
            {"曲げ強さ安全率","―"},
        };

        //コンストラクタに対する値の設定
        internal GPWormAndHelical(
            string gtName, int gtNumber, int gtLength)
            : base(gtName, gtNumber, gtLength)
        {
            // Strings start empty so the list builders get empty text rather than null before any
            // input arrives, and the material check in the drive lists works.
            mHand1 = "";
            mHand2 = "";
            mMate1 = "";
            mMate2 = "";
            // Tells the base class the pair type and column captions; the four item-name tables
            // assigned below fix the row count of every list the make methods build.
            mGPtype = GTrain.PairType.WormAndHelical;
            mGPTypeName = "歯直角方式ウォーム・はすば歯車対";
            mCaption1 = "駆動:ウォーム";
            mCaption2 = "被動:はすば";
            mItemNames1 = mItemNamesWormHeli1;
            mItemNames2 = mItemNamesWormHeli2;
            mItemNames3 = mItemNamesWormHeli3;
            mItemNames4 = mItemNamesWormHeli4;
        }

        //計算１（基本寸法）の、計算を行うファンクション
        protected override string functionCalculate1()
        {
            // Warning text a helper may write back through ref; it stays empty when there is
            // nothing to report and is returned on success.
            string result = "";
            try
            {
                // The radian conversion must come first because every helper below takes radians.
                mRadAlphan = mAlphan1 * GCalcu.toRad;
                // Lead angle from normal module, worm reference diameter and thread count,
                // assigned to both mRadGamma and mRadBeta so one angle drives both members.
                mRadGamma = mRadBeta = GCalcuWorm.Ba_Gamma(mMn1, mD1, mZ1);
                mGamma1 = mBeta2 = mRadGamma * GCalcu.toDeg;
                double[] dTrans = new double[3];
                // Fills dTrans with the axial/transverse module at index 0, pressure angle in
                // radians at 1 and transverse profile shift at 2.
                GCalcuWorm.Ba_Transverse(mMn1, mRadAlphan, mXn2, mRadGamma, ref dTrans);
                mMx1 = mMt2 = dTrans[0];
                mRadAlphax = mRadAlphat = dTrans[1];
                mAlphax1 = mAlphat2 = mRadAlphax * GCalcu.toDeg;
                mXt2 = dTrans[2];
                mZv1 = GCalcuWorm.Ba_Zv(mZ1, mRadGamma);
                mZv2 = GCalcuHelical.Ba_Zv(mZ2, mRadBeta);
                // Checks the gear's shift against a minimum using its virtual tooth count; any
                // message comes back through result, which this method returns.
                GCalcuHelical.Ba_XnMin(mZv2, mRadAlphan, mXn2, 2, ref result);
                mD2 = GCalcuHelical.Ba_D(mZ2, mMn2, mRadBeta);
                mQc1 = GCalcuWorm.Ba_Qc(mD1, mMx1);
                // Both base diameters take the shared axial / transverse pressure angle directly.
                mDb1 = GCalcuHelical.Ba_Db(mD1, mRadAlphax);
                mDb2 = GCalcuHelical.Ba_Db(mD2, mRadAlphat);
                // Worm lead comes from diameter and lead angle, the gear's from tooth count,
                // module and helix angle.
                mPz1 = GCalcuWorm.Ba_Pz(mD1, mRadGamma);
                mPz2 = GCalcuHelical.Ba_Pz(mZ2, mMn2, mRadBeta);
                mPn1 = GCalcuHelical.Ba_P(mMn1);
                mPn2 = GCalcuHelical.Ba_P(mMn2);
                mPx1 = GCalcuHelical.Ba_P(mMx1);
                mPt2 = GCalcuHelical.Ba_P(mMt2);
                // The pitch angle helper works in radians, so the value is converted here for
                // display.
                mPAngt2 = GCalcuHelical.Ba_PAngt(mZ2) * GCalcu.toDeg;
                mSn1 = GCalcuWorm.Ba_S(mMn1);
                mSn2 = GCalcuHelical.Ba_Sn(mMn2, mXn2, mRadAlphan);
                mSx1 = GCalcuWorm.Ba_S(mMx1);
                // Gear transverse thickness is built from mSn2, so this line must follow the one
                // above.
                mSt2 = GCalcuHelical.Ba_St(mSn2, mRadBeta);
                //歯たけの計算
                double[] dDepth1 = new double[3];
                double[] dDepth2 = new double[3];
                // The worm's depths are taken with a shift of 0; in each array index 0 is whole
                // depth, 1 addendum and 2 dedendum.
                GCalcuHelical.Ba_TDepth(mHac1, mHfc1, 0, mMn1, ref dDepth1);
                GCalcuHelical.Ba_TDepth(mHac2, mHfc2, mXn2, mMn2, ref dDepth2);
                mH1 = dDepth1[0];
                mH2 = dDepth2[0];
                mHa1 = dDepth1[1];
                mHa2 = dDepth2[1];
                mHf1 = dDepth1[2];
                mHf2 = dDepth2[2];
                mRf1 = GCalcuHelical.Ba_Rf(mRfc1, mMn1);
                mRf2 = GCalcuHelical.Ba_Rf(mRfc2, mMn2);
                // Tip diameters use the addenda just found, and root diameters are then derived
                // from tip diameter and whole depth, so this order must hold.
                mDa1 = GCalcuHelical.Ba_Da(mD1, mHa1);
                mDa2 = GCalcuHelical.Ba_Da(mD2, mHa2);
                mDf1 = GCalcuHelical.Ba_Df(mDa1, mH1);
                mDf2 = GCalcuHelical.Ba_Df(mDa2, mH2);
                // Worm top land uses normal thickness and addendum; the gear's uses diameters,
                // lead and transverse thickness, so mPz2 and mSt2 must already be set.
                mSan1 = GCalcuWorm.Ba_San(mSn1, mHa1, mRadAlphan);
                mSan2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat,
                    mRadBeta, mPz2, mSt2);
                // A top land of zero or less on either member aborts; the catch below adds its
                // prefix, so the user sees both lines.
                if (mSan1 <= 0 || mSan2 <= 0)
                {		//頂部幅が 0 以下の場合はエラー
                    throw new System.Exception("頂部幅が 0 以下です。");
                }
                // Centre distance from module, both reference diameters and the gear shift; the
                // working diameters, face width, clearances and depth after it all depend on it.
                mA = GCalcuWorm.Ba_A(mMn1, mD1, mD2, mXn2);
                mDw1 = GCalcuWorm.Ba_Dw(mA, mD1, mD2);
                // The same helper with the two diameters swapped gives the gear's working
                // diameter.
                mDw2 = GCalcuWorm.Ba_Dw(mA, mD2, mD1);
                mBw = GCalcuWorm.Ba_Bw(mDa1, mDw1, mB2);
                // Each clearance pairs one member's tip diameter with the other's root diameter.
                mC1 = GCalcuHelical.Ba_C(mA, mDa1, mDf2);
                mC2 = GCalcuHelical.Ba_C(mA, mDa2, mDf1);
                mHw = GCalcuHelical.Ba_Hw(mA, mDa1, mDa2);
                // Contact ratio uses the worm addendum with the gear's reference, base and tip
                // diameters and its transverse shift.
                mEpsia = GCalcuWorm.Ba_Epsia(mHa1, mD2, mDb2, mDa2,
                    mXt2, mMx1, mRadAlphax);
                // Gauge suggestions for the list only: span tooth count and pin or ball diameters,
                // none of which calculation 2 reads.
                m_Zm2 = GCalcuHelical.Ba_Zm(mRadAlphan, mRadBeta, mZ2, mXn2);
                m_Dp1 = GCalcuWorm.Ba_Dp(mMn1, mRadAlphan);
                m_Dp2 = GCalcuHelical.Ba_Dp(mMn2, mRadAlphan, mZv2, mXn2);
            }
            catch (System.Exception e)
            {
                // Wraps any failure, the top-land check included, in a fixed prefix line followed
                // by the original message; only the message text is carried over.
                throw new System.Exception("計算中エラーが発生しました。"
                    + System.Environment.NewLine + e.Message);
            }
            return result;
        }

        //計算２（歯厚測定）の、計算を行うファンクション
        protected override string functionCalculate2()
        {
            // Needs calculation 1 results (addenda, thicknesses, lead angle, virtual tooth count)
            // and the gauge inputs from setInputValues2.
            string result = "";
            try
            {
                double[] dSbar1 = new double[2];
                double[] dSbar2 = new double[2];
                // Each array receives chordal height at index 0 and chordal thickness at index 1.
                GCalcuWorm.Th_Sbar(mHa1, mSx1, mSn1, mD1, mRadGamma, ref dSbar1);
                GCalcuHelical.Th_Sbar(mMn2, mRadAlphan, mZv2, mXn2, mHa2, ref dSbar2);
                mHbar1 = dSbar1[0];
                mHbar2 = dSbar2[0];
                mSbar1 = dSbar1[1];
                mSbar2 = dSbar2[1];
                // Span measurement is made only for the gear, with the entered count mZm2 and face
                // width; any message comes back through result.
                mW2 = GCalcuHelical.Th_W(mMn2, mRadAlphan, mRadBeta,
                    mXn2, mZ2, mZm2, mB2, 2, ref result);
                // Over-pin dimensions use the entered diameters mDp1 and mDp2, not the suggestions
                // m_Dp1 and m_Dp2.
                mDm1 = GCalcuWorm.Th_Dm(mMn1, mRadAlphan, mRadGamma, mD1, mDp1);
                mDm2 = GCalcuHelical.Th_Dm(mMn2, mMt2, mRadAlphan,
                    mRadAlphat, mXn2, mZ2, mDp2);
            }
            catch (System.Exception e)
            {
                throw new System.Exception("計算中エラーが発生しました。"
                    + System.Environment.NewLine + e.Message);
            }
            return result;
        }

        //計算３（設計値）の、計算を行うファンクション
        protected override string functionCalculate3()
        {
            string result = "";
            // Reads nominal values from calculations 1 and 2 together with the allowances from
            // setInputValues3, so both earlier calculations must have run.
            try
            {
                //欠けは未対応
                //計算１で得た設計以前の値から計算する値
                m_Sx1 = GCalcuWorm.De_Sx(mSx1, mDeltaSx1);
                m_St2 = GCalcuHelical.De_St(mSt2, mDeltaSt2);
                //各寸法の計算
                m_Sn1 = GCalcuWorm.De_Sn(m_Sx1, mRadGamma);
                // Normal design thicknesses follow from the design axial/transverse thicknesses
                // and the shared angle, for the worm on the line above as well.
                m_Sn2 = GCalcuHelical.De_Sn(m_St2, mRadBeta);
                // Worm top land is adjusted from the nominal top land and the change in normal
                // thickness, while the gear's is recomputed in full with m_St2 in place of mSt2.
                m_San1 = GCalcuWorm.De_San(mSan1, mSn1, m_Sn1);
                m_San2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat,
                    mRadBeta, mPz2, m_St2);
                // The same zero-or-less rule as calculation 1, applied to the design widths.
                if (m_San1 <= 0 || m_San2 <= 0)
                {		//設計後の頂部幅が 0 以下の場合はエラー
                    throw new System.Exception("設計頂部幅が 0 以下です。");
                }
                m_Sbar1 = GCalcuWorm.De_Sbar(m_Sn1);
                // Gear chordal thickness, span and pin dimension are corrected from the measured
                // values of calculation 2 by mDeltaSt2, so calculation 2 must run first.
                m_Sbar2 = GCalcuHelical.De_Sbar(mRadAlphan,
                    mRadBeta, mXn2, mZv2, mSbar2, mDeltaSt2);
                m_W2 = GCalcuHelical.De_W(mRadAlphan,
                    mRadBeta, mW2, mDeltaSt2);
                m_Dm1 = GCalcuWorm.De_Dm(mMn1,
                    mRadAlphan, mRadGamma, mD1, mDp1, m_Sn1);
                m_Dm2 = GCalcuHelical.De_Dm(mMn2,
                    mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2, mDm2, mDeltaSt2);
                // Design centre distance; working diameters, face width, clearances and depth then
                // repeat the calculation 1 helpers with m_A in place of mA while tip and root
                // diameters stay nominal.
                m_A = GCalcuHelical.De_A(mA, mDeltaA);
                m_Dw1 = GCalcuWorm.Ba_Dw(m_A, mD1, mD2);
                m_Dw2 = GCalcuWorm.Ba_Dw(m_A, mD2, mD1);
                m_Bw = GCalcuWorm.Ba_Bw(mDa1, m_Dw1, mB2);
                m_C1 = GCalcuHelical.Ba_C(m_A, mDa1, mDf2);
                m_C2 = GCalcuHelical.Ba_C(m_A, mDa2, mDf1);
                m_Hw = GCalcuHelical.Ba_Hw(m_A, mDa1, mDa2);
                // The contact-ratio helper takes the allowance mDeltaA directly rather than m_A.
                m_Epsia = GCalcuWorm.De_Epsia(mHa1, mD2, mDb2, mDa2,
                    mXt2, mMx1, mRadAlphax, mDeltaA);
                // Working transverse pressure angle of the gear from its reference and design
                // working diameters.
                double dAlphawt2 = GCalcuWorm.De_Alphawt2(mD2, m_Dw2, mRadAlphat);
                // Thicknesses at the working circle are found twice, from nominal (sxa, sta) and
                // design (sxb, stb) thicknesses; the differences ssx and sst, with mDeltaA, are
                // what De_J turns into backlash.
                double sxa = GCalcuWorm.De_Swx(mRadAlphax, mDa1, m_Dw1, mSx1);
                double sta = GCalcuHelical.De_Swt(mRadAlphat, dAlphawt2, mD2, m_Dw2, mSt2);
                double sxb = GCalcuWorm.De_Swx(mRadAlphax, mDa1, m_Dw1, m_Sx1);
                double stb = GCalcuHelical.De_Swt(mRadAlphat, dAlphawt2, mD2, m_Dw2, m_St2);
                double ssx = sxb - sxa;
                double sst = stb - sta;
                double[] dJ = new double[6];
                // dJ order: 0 and 1 circumferential for worm and gear, 2 normal, 3 and 4 angular
                // in radians, 5 radial play.
                GCalcuWorm.De_J(ssx, sst, mDeltaA, mRadAlphan, mRadGamma, dAlphawt2,
                    m_Dw1, m_Dw2, m_C1, m_C2, ref dJ);
                mJt1 = dJ[0];
                mJt2 = dJ[1];
                mJn = dJ[2];
                mJtheta1 = dJ[3] * GCalcu.toDeg;
                mJtheta2 = dJ[4] * GCalcu.toDeg;
                mJr = dJ[5];
            }
            catch (System.Exception e)
            {
                throw new System.Exception("計算中エラーが発生しました。"
                    + System.Environment.NewLine + e.Message);
            }
            // Reached only after a successful calculation, since any exception leaves before this
            // point; the worm's shift is written as 0 and the lead angle fills Beta.
            mValueForDXF.Type = mGPtype;
            mValueForDXF.Mn =  mMn1;
            mValueForDXF.Mt =  mMx1;
            mValueForDXF.Alphan =  mAlphan1;
            mValueForDXF.Alphat =  mAlphax1;
            mValueForDXF.Beta = mGamma1;
            mValueForDXF.Hand1 = mHand1;
            mValueForDXF.Hand2 = mHand2;
            // Both centre-distance slots receive the same value, nominal and design alike.
            mValueForDXF.A1 = mA;
            mValueForDXF.A2 = mA;
            mValueForDXF._A1 = m_A;
            mValueForDXF._A2 = m_A;
            mValueForDXF.Z1 = mZ1;
            mValueForDXF.Z2 = mZ2;
            mValueForDXF.Xn1 = 0;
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
            mValueForDXF.PAngt1 = mPx1; ;
            mValueForDXF.PAngt2 = mPAngt2;
            mValueForDXF._St1 = m_Sx1;
            mValueForDXF._St2 = m_St2;
            return result;
        }

        //計算４（運転曲線）の、計算を行うファンクション
        protected override string functionCalculate4()
        {
            string result = "";
            try
            {
                // Gear speed from worm speed and the thread and tooth counts.
                mN2 = GCalcuHelical.Dr_N(mN1, mZ1, mZ2);
                // Pitch-line speeds use the design working diameters, so calculation 3 must have
                // run.
                mVw1 = GCalcuWorm.Dr_Vw(mN1, m_Dw1);
                mVw2 = GCalcuWorm.Dr_Vw(mN2, m_Dw2);
                double[] dF = new double[5];
                // dF holds tangential forces of worm and gear at 0 and 1, axial forces at 2 and 3
                // and radial force at 4, all from input torque mT1.
                GCalcuWorm.Dr_F(mT1, m_Dw1, mRadAlphan, mRadGamma, mMu, ref dF);
                mFwt1 = dF[0];
                mFwt2 = dF[1];
                mFwx1 = dF[2];
                mFwx2 = dF[3];
                mFwr = dF[4];
                double[] dEffi = new double[4];
                // Efficiencies come from friction, angles, shaft diameter and the forces just
                // found; dEffi[3] is the total used for output torque.
                GCalcuWorm.Dr_Effi(mMu, mRadGamma, mRadAlphan,
                        mT1, mDshaft, mFwx1, mFwx2, mFwr, ref dEffi);
                mEffiwR = dEffi[0];
                mEffiwI = dEffi[1];
                mEffiShaft = dEffi[2];
                mEffiTotal = dEffi[3];
                // Output torque from input torque, the counts and total efficiency.
                mT2 = GCalcuHelical.Dr_T(mT1, mZ1, mZ2, mEffiTotal);
                //強度計算
                GCalcuStrength.setItemValues(mMn1, mRfc1, mAlphan1, mGamma1,
                    mZ2, mD1, mDb1, mDa1, mDf1, m_Bw, m_Dw1, m_Sx1,
                    m_Epsia, mEpsib, mFwx1, mFwr, mSigmafp1);
                // GCalcuStrength holds its inputs and results in shared members, so each member is
                // loaded, computed and read before the next setItemValues overwrites them. The
                // worm uses its own routine with axial force mFwx1 and design axial thickness
                // m_Sx1.
                GCalcuStrength.calcuToothBendingStrengthWorm();
                mSigmaf1 = GCalcuStrength.mSigmaf;
                mSF1 = GCalcuStrength.mSF;
                // The gear is loaded with its tangential force mFwt2 and design transverse
                // thickness, then checked with the general routine.
                GCalcuStrength.setItemValues(mMn2, mRfc2, mAlphan2, mBeta2,
                    mZ2, mD2, mDb2, mDa2, mDf2, m_Bw, m_Dw2, m_St2,
                    m_Epsia, mEpsib, mFwt2, mFwr, mSigmafp2);
                GCalcuStrength.calcuToothBendingStrength();
                mSigmaf2 = GCalcuStrength.mSigmaf;
                mSF2 = GCalcuStrength.mSF;
            }
            catch (System.Exception e)
            {
                throw new System.Exception("計算中エラーが発生しました。"
                    + System.Environment.NewLine + e.Message);
            }
            // Output speed and torque are stored as strings in mNTValue, and with the input values
            // in mValueForGT, only after all calculations succeed.
            mNTValue[0] = mN2.ToString();
            mNTValue[1] = mT2.ToString();
            mValueForGT.Type = mGPtype;
            mValueForGT.Mn = mMn1;
            mValueForGT.Z1 = mZ1;
            mValueForGT.Z2 = mZ2;
            mValueForGT.Effi = mEffiTotal;
            mValueForGT.N1 = mN1;
            mValueForGT.N2 = mN2;
            mValueForGT.T1 = mT1;
            mValueForGT.T2 = mT2;
            // Worm angular backlash goes to JfixOut and the gear's to JfixIn.
            mValueForGT.JfixOut = mJtheta1;
            mValueForGT.JfixIn = mJtheta2;
            return result;
        }

        //セットされた値を、個別の入力値に設定するファンクション
        protected override void setInputValues1(string[] values)
        {
            try
            {
                //入力の設定
                mMn1 = double.Parse(values[0]);
                // Gear 2 takes the same module; the pairs below mirror pressure angle and the
                // three coefficients the same way.
                mMn2 = mMn1;
                mAlphan1 = double.Parse(values[1]);
                mAlphan2 = mAlphan1;
                mHac1 = double.Parse(values[2]);
                mHac2 = mHac1;
                mHfc1 = double.Parse(values[3]);
                mHfc2 = mHfc1;
                mRfc1 = double.Parse(values[4]);
                mRfc2 = mRfc1;
                // The fillet coefficient must be 0 or at least 0.1: 0.05 and -0.5 are rejected,
                // while 0 and 0.1 pass.
                if (mRfc1 < 0.1 && mRfc1 != 0)
                {
                    throw new System.Exception(
                    "歯底すみ肉半径係数は 0.1 以上、又は 0 の必要があります。");
                }
                // Only the worm's reference diameter is entered; the gear's is computed in
                // calculation 1.
                mD1 = double.Parse(values[5]);
                mHand1 = values[6];
                mHand2 = values[7];
                // Thread and tooth counts come from indices 9 and 10, and shift and face widths
                // from 12 to 14; indices 8 and 11 are not read.
                mZ1 = int.Parse(values[9]);
                mZ2 = int.Parse(values[10]);
                mXn2 = double.Parse(values[12]);
                mB1 = double.Parse(values[13]);
                mB2 = double.Parse(values[14]);
            }
            catch (System.Exception e)
            {
                // An exception with a non-empty message, the fillet check included, passes that
                // message on; only an empty message is replaced by the generic text.
                string s;
                if (e.Message != "")
                {
                    s = e.Message;
                }
                else
                {
                    s = "不適切な入力があります。";
                }
                throw new System.Exception(s);
            }
        }

        //セットされた値を、個別の入力値に設定するファンクション
        protected override void setInputValues2(string[] values)
        {
            // Index 0 is not read; span count and both pin or ball diameters come from indices 1
            // to 3, and any failure, including a missing index, becomes the one generic message.
            try
            {
                mZm2 = int.Parse(values[1]);
                mDp1 = double.Parse(values[2]);
                mDp2 = double.Parse(values[3]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
        }

        //セットされた値を、個別の入力値に設定するファンクション
        protected override void setInputValues3(string[] values)
        {
            // Reads the worm thickness, gear thickness and centre-distance allowances from indices
            // 0 to 2; any failure becomes the generic message.
            try
            {
                //設計値
                mDeltaSx1 = double.Parse(values[0]);
                mDeltaSt2 = double.Parse(values[1]);
                mDeltaA = double.Parse(values[2]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
        }

        //セットされた値を、個別の入力値に設定するファンクション
        protected override void setInputValues4(string[] values)
        {
            // Speed, torque, friction, shaft diameter, the two material names and the two
            // allowable stresses come from indices 0 to 7; the names are stored as text without
            // checks.
            try
            {
                //駆動値
                mN1 = double.Parse(values[0]);
                mT1 = double.Parse(values[1]);
                mMu = double.Parse(values[2]);
                mDshaft = double.Parse(values[3]);
                mMate1 = values[4];
                mMate2 = values[5];
                mSigmafp1 = double.Parse(values[6]);
                mSigmafp2 = double.Parse(values[7]);
            }
            catch (System.Exception)
            {
                throw new System.Exception("不適切な入力があります。");
            }
        }

        //入力２の画面一覧に表示するための、基本１項目リストを作るファンクション
        protected override void makeBasicItems1()
        {
            // Length follows the 38 rows of mItemNames1, and index n fills row n. Entered values
            // use plain ToString while derived values use mValueFormat, "―" marks a row that does
            // not apply to the worm, and "" a row whose value sits in the pair column.
            mBasicItems1 = new string[mItemNames1.GetLength(0)];
            mBasicItems1[0] = mMn1.ToString();
            mBasicItems1[1] = mMx1.ToString(mValueFormat); ;
            mBasicItems1[2] = mAlphan1.ToString();
            mBasicItems1[3] = mAlphax1.ToString(mValueFormat);
            mBasicItems1[4] = mHac1.ToString();
            mBasicItems1[5] = mHfc1.ToString();
            mBasicItems1[6] = mRfc1.ToString();
            mBasicItems1[7] = mGamma1.ToString(mValueFormat);
            mBasicItems1[8] = mHand1;
            mBasicItems1[9] = mZ1.ToString();
            mBasicItems1[10] = mZv1.ToString(mValueFormat);
            // Both profile-shift rows show a dash because the worm carries no shift.
            mBasicItems1[11] = "―";
            mBasicItems1[12] = "―";
            mBasicItems1[13] = mB1.ToString();
            mBasicItems1[14] = "";
            mBasicItems1[15] = mD1.ToString(mValueFormat);
            mBasicItems1[16] = mQc1.ToString(mValueFormat);
            mBasicItems1[17] = "―";
            mBasicItems1[18] = mPz1.ToString(mValueFormat);
            mBasicItems1[19] = mPn1.ToString(mValueFormat);
            mBasicItems1[20] = mPx1.ToString(mValueFormat);
            mBasicItems1[21] = "―";
            mBasicItems1[22] = mSn1.ToString(mValueFormat);
            mBasicItems1[23] = mSx1.ToString(mValueFormat);
            mBasicItems1[24] = mSan1.ToString(mValueFormat);
            mBasicItems1[25] = mH1.ToString(mValueFormat);
            mBasicItems1[26] = mHa1.ToString(mValueFormat);
            mBasicItems1[27] = mHf1.ToString(mValueFormat);
            mBasicItems1[28] = mRf1.ToString(mValueFormat);
            mBasicItems1[29] = mDa1.ToString(mValueFormat);
            mBasicItems1[30] = mDf1.ToString(mValueFormat);
            mBasicItems1[31] = "";
            mBasicItems1[32] = mDw1.ToString(mValueFormat);
            mBasicItems1[33] = mC1.ToString(mValueFormat);
            mBasicItems1[34] = "";
            mBasicItems1[35] = "";
            mBasicItems1[36] = "―";
            mBasicItems1[37] = m_Dp1.ToString(mValueFormat);
        }

        //入力２の画面一覧に表示するための、基本２項目リストを作るファンクション
        protected override void makeBasicItems2()
        {   //歯車２の基本２項目リストを作る
            // Same row layout as the worm list, but the gear fills shift, base diameter, pitch
            // angle and the computed span count, while the diameter factor row is dashed.
            mBasicItems2 = new string[mItemNames1.GetLength(0)];
            mBasicItems2[0] = mMn2.ToString();
            mBasicItems2[1] = mMt2.ToString(mValueFormat);
            mBasicItems2[2] = mAlphan2.ToString();
            mBasicItems2[3] = mAlphat2.ToString(mValueFormat);
            mBasicItems2[4] = mHac2.ToString();
            mBasicItems2[5] = mHfc2.ToString();
            mBasicItems2[6] = mRfc2.ToString();
            mBasicItems2[7] = mBeta2.ToString(mValueFormat);
            mBasicItems2[8] = mHand2;
            mBasicItems2[9] = mZ2.ToString();
            mBasicItems2[10] = mZv2.ToString(mValueFormat);
            mBasicItems2[11] = mXn2.ToString();
            mBasicItems2[12] = mXt2.ToString(mValueFormat);
            mBasicItems2[13] = mB2.ToString();
            mBasicItems2[14] = "";
            mBasicItems2[15] = mD2.ToString(mValueFormat);
            mBasicItems2[16] = "―";
            mBasicItems2[17] =mDb2.ToString(mValueFormat);
            mBasicItems2[18] = mPz2.ToString(mValueFormat);
            mBasicItems2[19] = mPn2.ToString(mValueFormat);
            mBasicItems2[20] = mPt2.ToString(mValueFormat);
            mBasicItems2[21] = mPAngt2.ToString(mValueFormat);
            mBasicItems2[22] = mSn2.ToString(mValueFormat);
            mBasicItems2[23] = mSt2.ToString(mValueFormat);
            mBasicItems2[24] = mSan2.ToString(mValueFormat);
            mBasicItems2[25] = mH2.ToString(mValueFormat);
            mBasicItems2[26] = mHa2.ToString(mValueFormat);
            mBasicItems2[27] = mHf2.ToString(mValueFormat);
            mBasicItems2[28] = mRf2.ToString(mValueFormat);
            mBasicItems2[29] = mDa2.ToString(mValueFormat);
            mBasicItems2[30] = mDf2.ToString(mValueFormat);
            mBasicItems2[31] = "";
            mBasicItems2[32] = mDw2.ToString(mValueFormat);
            mBasicItems2[33] = mC2.ToString(mValueFormat);
            mBasicItems2[34] = "";
            mBasicItems2[35] = "";
            mBasicItems2[36] =m_Zm2.ToString(mValueFormat);
            mBasicItems2[37] = m_Dp2.ToString(mValueFormat);
        }

        //入力２の画面一覧に表示するための、基本共通項目リストを作るファンクション
        protected override void makeBasicItemsW()
        {   //歯車対共通の基本項目リストを作る
            // The pair column fills only effective face width (14), centre distance (31), working
            // depth (34) and contact ratio (35); every other row is blank because the per-member
            // columns hold it.
            mBasicItemsW = new string[mItemNames1.GetLength(0)];
            mBasicItemsW[0] = "";
            mBasicItemsW[1] = "";
            mBasicItemsW[2] = "";
            mBasicItemsW[3] = "";
            mBasicItemsW[4] = "";
            mBasicItemsW[5] = "";
            mBasicItemsW[6] = "";
            mBasicItemsW[7] = "";
            mBasicItemsW[8] = "";
            mBasicItemsW[9] = "";
            mBasicItemsW[10] = "";
            mBasicItemsW[11] = "";
            mBasicItemsW[12] = "";
            mBasicItemsW[13] = "";
            mBasicItemsW[14] = mBw.ToString(mValueFormat);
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
            mBasicItemsW[30] = "";
            mBasicItemsW[31] = mA.ToString(mValueFormat);
            mBasicItemsW[32] = "";
            mBasicItemsW[33] = "";
            mBasicItemsW[34] = mHw.ToString(mValueFormat);
            mBasicItemsW[35] = mEpsia.ToString(mValueFormat);
            mBasicItemsW[36] = "";
            mBasicItemsW[37] = "";
        }

        //入力３の画面一覧に表示するための、歯厚測定２項目リストを作るファンクション
        protected override void makeWDmItems1()
        {   //歯厚測定２項目リストを作る
            // Rows follow the six of mItemNames2; span rows are dashed for the worm, and the
            // entered pin diameter is echoed unformatted.
            mWDmItems1 = new string[mItemNames2.GetLength(0)];
            mWDmItems1[0] = mHbar1.ToString(mValueFormat);
            mWDmItems1[1] = mSbar1.ToString(mValueFormat);
            mWDmItems1[2] = "―";
            mWDmItems1[3] = "―";
            mWDmItems1[4] = mDp1.ToString();
            mWDmItems1[5] = mDm1.ToString(mValueFormat);
        }

        //入力３の画面一覧に表示するための、歯厚測定２項目リストを作るファンクション
        protected override void makeWDmItems2()
        {   //歯車２の歯厚測定２項目リストを作る
            // The gear fills all six rows, span count and span thickness included.
            mWDmItems2 = new string[mItemNames2.GetLength(0)];
            mWDmItems2[0] = mHbar2.ToString(mValueFormat);
            mWDmItems2[1] = mSbar2.ToString(mValueFormat);
            mWDmItems2[2] = mZm2.ToString();
            mWDmItems2[3] = mW2.ToString(mValueFormat);
            mWDmItems2[4] = mDp2.ToString();
            mWDmItems2[5] = mDm2.ToString(mValueFormat);
        }

        //計算３の画面一覧に表示するための、設計３項目リストを作るファンクション
        protected override void makeDesignItems1()
        {   //歯車１の設計３項目リストを作る
            // Rows follow the 18 of mItemNames3; the worm has no span row, and the rows owned by
            // the pair column stay blank.
            mDesignItems1 = new string[mItemNames3.GetLength(0)];
            mDesignItems1[0] = mDeltaSx1.ToString();
            mDesignItems1[1] = m_Sx1.ToString(mValueFormat);
            mDesignItems1[2] = m_Sn1.ToString(mValueFormat);
            mDesignItems1[3] = m_San1.ToString(mValueFormat);
            mDesignItems1[4] = m_Sbar1.ToString(mValueFormat);
            mDesignItems1[5] = "―";
            mDesignItems1[6] = m_Dm1.ToString(mValueFormat);
            mDesignItems1[7] = "";
            mDesignItems1[8] = "";
            mDesignItems1[9] = m_Dw1.ToString(mValueFormat);
            mDesignItems1[10] = "";
            mDesignItems1[11] = m_C1.ToString(mValueFormat);
            mDesignItems1[12] = "";
            mDesignItems1[13] = "";
            mDesignItems1[14] = mJt1.ToString(mValueFormat); ;
            mDesignItems1[15] = "";
            mDesignItems1[16] = mJtheta1.ToString(mValueFormat); ;
            mDesignItems1[17] = "";
        }

        //計算３の画面一覧に表示するための、設計３項目リストを作るファンクション
        protected override void makeDesignItems2()
        {   //歯車２の設計３項目リストを作る
            // The gear mirrors the worm's design column and also fills the design span thickness.
            mDesignItems2 = new string[mItemNames3.GetLength(0)];
            mDesignItems2[0] = mDeltaSt2.ToString();
            mDesignItems2[1] = m_St2.ToString(mValueFormat);
            mDesignItems2[2] = m_Sn2.ToString(mValueFormat);
            mDesignItems2[3] = m_San2.ToString(mValueFormat);
            mDesignItems2[4] = m_Sbar2.ToString(mValueFormat);
            mDesignItems2[5] = m_W2.ToString(mValueFormat);
            mDesignItems2[6] = m_Dm2.ToString(mValueFormat);
            mDesignItems2[7] = "";
            mDesignItems2[8] = "";
            mDesignItems2[9] = m_Dw2.ToString(mValueFormat);
            mDesignItems2[10] = "";
            mDesignItems2[11] = m_C2.ToString(mValueFormat);
            mDesignItems2[12] = "";
            mDesignItems2[13] = "";
            mDesignItems2[14] = mJt2.ToString(mValueFormat); ;
            mDesignItems2[15] = "";
            mDesignItems2[16] = mJtheta2.ToString(mValueFormat); ;
            mDesignItems2[17] = "";
        }

        //計算３の画面一覧に表示するための、設計３項目リストを作るファンクション
        protected override void makeDesignItemsW()
        {   //歯車対の設計３項目リストを作る
            // The pair column holds the centre-distance allowance and design distance, design face
            // width, depth, contact ratio, normal backlash and radial play.
            mDesignItemsW = new string[mItemNames3.GetLength(0)];
            mDesignItemsW[0] = "";
            mDesignItemsW[1] = "";
            mDesignItemsW[2] = "";
            mDesignItemsW[3] = "";
            mDesignItemsW[4] = "";
            mDesignItemsW[5] = "";
            mDesignItemsW[6] = "";
            mDesignItemsW[7] = mDeltaA.ToString();
            mDesignItemsW[8] = m_A.ToString(mValueFormat);
            mDesignItemsW[9] = "";
            mDesignItemsW[10] = m_Bw.ToString(mValueFormat);
            mDesignItemsW[11] = "";
            mDesignItemsW[12] = m_Hw.ToString(mValueFormat);
            mDesignItemsW[13] = m_Epsia.ToString(mValueFormat);
            mDesignItemsW[14] = "";
            mDesignItemsW[15] = mJn.ToString(mValueFormat); ;
            mDesignItemsW[16] = "";
            mDesignItemsW[17] = mJr.ToString(mValueFormat); ;
        }

        //4の画面一覧に表示するための、駆動４項目リストを作るファンクション
        protected override void makeDriveItems1()
        {	//計算駆動歯車１の歯車計算結果駆動４項目リストを作る
            // Rows follow the 15 of mItemNames4; friction, shaft diameter, shaft and total
            // efficiency and radial force are left to the pair column.
            mDriveItems1 = new string[mItemNames4.GetLength(0)];
            mDriveItems1[0] = mN1.ToString(mValueFormat);
            mDriveItems1[1] = mVw1.ToString(mValueFormat);
            mDriveItems1[2] = "";
            mDriveItems1[3] = "";
            // The worm column shows the first efficiency figure, mEffiwR.
            mDriveItems1[4] = mEffiwR.ToString(mValueFormat);
            mDriveItems1[5] = "";
            mDriveItems1[6] = "";
            mDriveItems1[7] = mT1.ToString(mValueFormat);
            mDriveItems1[8] = mFwt1.ToString(mValueFormat);
            mDriveItems1[9] = mFwx1.ToString(mValueFormat);
            mDriveItems1[10] = "";
            mDriveItems1[11] = mSigmaf1.ToString(mValueFormat);
            mDriveItems1[12] = mMate1;
            // An empty material name is replaced by a full-width space, so the cell never holds an
            // empty string.
            if (mMate1 == "")
            {
                mDriveItems1[12] = "\u3000";
            }
            mDriveItems1[13] = mSigmafp1.ToString(mValueFormat);
            mDriveItems1[14] = mSF1.ToString(mValueFormat);
        }

        //4の画面一覧に表示するための、運転４項目リストを作るファンクション
        protected override void makeDriveItems2()
        {	//計算駆動歯車２の歯車計算結果運転４項目リストを作る
            mDriveItems2 = new string[mItemNames4.GetLength(0)];
            mDriveItems2[0] = mN2.ToString(mValueFormat);
            mDriveItems2[1] = mVw2.ToString(mValueFormat);
            mDriveItems2[2] = "";
            mDriveItems2[3] = "";
            // The second efficiency figure is shown in parentheses with G5 format instead of
            // mValueFormat.
            mDriveItems2[4] = "(" + mEffiwI.ToString("G5") + ")";
            mDriveItems2[5] = "";
            mDriveItems2[6] = "";
            mDriveItems2[7] = mT2.ToString(mValueFormat);
            mDriveItems2[8] = mFwt2.ToString(mValueFormat);
            mDriveItems2[9] = mFwx2.ToString(mValueFormat);
            mDriveItems2[10] = "";
            mDriveItems2[11] = mSigmaf2.ToString(mValueFormat);
            mDriveItems2[12] = mMate2;
            if (mMate2 == "")
            {
                mDriveItems2[12] = "\u3000";
            }
            mDriveItems2[13] = mSigmafp2.ToString(mValueFormat);
            mDriveItems2[14] = mSF2.ToString(mValueFormat);
        }

        //4の画面一覧に表示するための、運転４項目リストを作るファンクション
        protected override void makeDriveItemsW()
        {   //計算運転歯車対の歯車計算結果運転４項目リストを作る
            // Shared running values: entered friction and shaft diameter unformatted, then
            // computed shaft and total efficiency and the single radial force.
            mDriveItemsW = new string[mItemNames4.GetLength(0)];
            mDriveItemsW[0] = "";
            mDriveItemsW[1] = "";
            mDriveItemsW[2] = mMu.ToString();
            mDriveItemsW[3] = mDshaft.ToString();
            mDriveItemsW[4] = "";
            mDriveItemsW[5] = mEffiShaft.ToString(mValueFormat);
            mDriveItemsW[6] = mEffiTotal.ToString(mValueFormat);
            mDriveItemsW[7] = "";
            mDriveItemsW[8] = "";
            mDriveItemsW[9] = "";
            mDriveItemsW[10] = mFwr.ToString(mValueFormat);
            mDriveItemsW[11] = "";
            mDriveItemsW[12] = "";
            mDriveItemsW[13] = "";
            mDriveItemsW[14] = "";
    }

        //DXF出力のファンクション
        //歯直角方式ウォーム・はすば歯車対のDXF出力ファンクション
        protected override string functionMakeDxfFile(ref DxfFile dxf)
        {
            return "";
        }
    }
}
