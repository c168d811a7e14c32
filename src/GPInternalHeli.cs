/*
 * Computes and formats the geometry, mesh data, backlash, running conditions and tooth bending
 * strength of a helical gear pair in which one gear is internal, starting from normal-plane
 * module, pressure angle and helix angle. Four setInputValues methods parse string arrays into
 * protected fields. Four functionCalculate methods then build results in stages: stage 2 reads
 * geometry from stage 1, stage 3 reads values from stages 1 and 2, and stage 4 reads the design
 * center distance, pitch diameter and contact ratio from stage 3. mInternalNumber is chosen from
 * the tooth counts in setInputValues1. It decides which gear goes through the GCalcuInternalHeli
 * helpers and which goes through GCalcuHelical, and it is copied into the static
 * GCalcuInternalHeli.mInternalNumber at the start of every calculation. The make methods turn the
 * fields into string arrays whose rows line up with the item-name tables: one array per gear, plus
 * a W array for values that belong to the pair.
 */
using System;

//update 2022.7.30
namespace GearsTrain
{
    /// <summary>
    /// Overrides the GPair hooks for input parsing, staged calculation and output building, and
    /// keeps every input and result in protected fields. Fields ending in 1 belong to the first
    /// gear and fields ending in 2 to the second. Fields with an m_ prefix hold values after the
    /// thickness and center-distance changes, and the rest hold the base values.
    /// </summary>
    class GPInternalHeli : GPair //歯直角方式内はすば歯車対クラス
    {

        #region "protectedメンバ変数"
        //----------------------------
        //保護された変数
        //----------------------------

        //入力要目
        protected int mInternalNumber;  //駆動ごとの状態（内歯車駆動:1、外歯車駆動:2）
        protected double mMn1;          //歯直角モジュール１
        /// <summary>
        /// setInputValues1 copies mMn1 into this field, so both gears always share one normal
        /// module, and pair formulas that take mMn1 stand for both gears.
        /// </summary>
        protected double mMn2;          //歯直角モジュール２
        /// <summary>
        /// Both transverse modules are assigned the same DT[0] result in functionCalculate1.
        /// </summary>
        protected double mMt1;          //正面モジュール１
        /// <summary>
        /// Holds the same value as mMt1, because both come from one Ba_Transverse call.
        /// </summary>
        protected double mMt2;          //正面モジュール２
        protected double mAlphan1;      //歯直角圧力角１
        /// <summary>
        /// This is a copy of mAlphan1. It is read on its own only when the mode-1 strength check
        /// passes the second gear's values to GCalcuStrength.
        /// </summary>
        protected double mAlphan2;      //歯直角圧力角２
        protected double mAlphat1;      //正面圧力角１
        /// <summary>
        /// This is a degree copy of mRadAlphat, set equal to mAlphat1 in functionCalculate1.
        /// </summary>
        protected double mAlphat2;      //正面圧力角２
        protected double mHac1;         //歯末のたけ係数１
        protected double mHac2;         //歯末のたけ係数２
        protected double mHfc1;         //歯元のたけ係数１
        protected double mHfc2;         //歯元のたけ係数２
        protected double mRfc1;         //歯底すみ肉半径係数１
        protected double mRfc2;         //歯底すみ肉半径係数２
        protected double mBeta1;        //ねじれ角１
        /// <summary>
        /// This is a copy of mBeta1, so both gears use the one helix angle converted into mRadBeta.
        /// </summary>
        protected double mBeta2;        //ねじれ角２
        protected string mHand1;        //ねじれ方向１
        /// <summary>
        /// Unlike the numeric inputs, the two hands are read from separate entries, values[6] and
        /// values[7], and are only passed on to display and DXF data.
        /// </summary>
        protected string mHand2;        //ねじれ方向２
        protected int mZ1;              //歯数１
        /// <summary>
        /// setInputValues1 compares mZ1 with mZ2 to set mInternalNumber. If mZ1 is larger the mode
        /// is 1; if the counts are equal or mZ2 is larger the mode is 2.
        /// </summary>
        protected int mZ2;              //歯数２
        /// <summary>
        /// This is the virtual spur tooth count from Ba_Zv, using mZ1 and the helix angle. It feeds
        /// Ba_XnMin, the ball size, the chordal thickness and the efficiency helpers.
        /// </summary>
        protected double mZv1;          //相当平歯車歯数１
        protected double mZv2;          //相当平歯車歯数２
        protected double mXn1;          //歯直角転位係数１
        protected double mXn2;          //歯直角転位係数２
        protected double mXt1;          //正面転位係数１
        /// <summary>
        /// Comes from DT[3], separately from mXt1, so each gear keeps its own transverse shift
        /// coefficient.
        /// </summary>
        protected double mXt2;          //正面転位係数２
        protected double mB1;           //歯幅１
        protected double mB2;           //歯幅２
        /// <summary>
        /// Ba_Bw derives this from both face widths. It is shown only in the pair (W) column and
        /// feeds the overlap ratio and the strength check.
        /// </summary>
        protected double mBw;           //有効歯幅
        protected double mD1;           //基準円直径１
        protected double mD2;           //基準円直径２
        protected double mDb1;          //基礎円直径１
        protected double mDb2;          //基礎円直径２
        protected double mPz1;          //リード１
        protected double mPz2;          //リード２
        protected double mPn1;          //歯直角ピッチ１
        protected double mPn2;          //歯直角ピッチ２
        protected double mPt1;          //正面ピッチ１
        protected double mPt2;          //正面ピッチ２
        /// <summary>
        /// This is stored in degrees: the Ba_PAngt result is multiplied by GCalcu.toDeg before
        /// assignment.
        /// </summary>
        protected double mPAngt1;       //正面ピッチ角１
        protected double mPAngt2;       //正面ピッチ角２
        protected double mSn1;          //歯直角歯厚１
        protected double mSn2;          //歯直角歯厚２
        protected double mSt1;          //正面歯厚１
        protected double mSt2;          //正面歯厚２
        /// <summary>
        /// Must be greater than 0 after functionCalculate1, or the stage throws the 頂部幅 message.
        /// </summary>
        protected double mSan1;         //頂部幅１
        protected double mSan2;         //頂部幅２
        protected double mH1;           //歯たけ１
        protected double mH2;           //歯たけ２
        protected double mHa1;          //歯末のたけ１
        protected double mHa2;          //歯末のたけ２
        protected double mHf1;          //歯元のたけ１
        protected double mHf2;          //歯元のたけ２
        protected double mRf1;          //歯底すみ肉半径１
        protected double mRf2;          //歯底すみ肉半径２
        protected double mDa1;          //歯先円直径１
        protected double mDa2;          //歯先円直径２
        protected double mDf1;          //歯底円直径１
        protected double mDf2;          //歯底円直径２
        //補足）
        //かみ合い関係

        protected double mAlphawt;      //正面かみ合い圧力角
        /// <summary>
        /// This is the center distance modification coefficient, taken from A[0] of Ba_A.
        /// </summary>
        protected double mY;            //中心距離修正係数
        /// <summary>
        /// Comes from A[1] of Ba_A. It is the base that functionCalculate3 adds mDeltaA to for m_A,
        /// and it is stored as A1 and A2 in the DXF data.
        /// </summary>
        protected double mA;            //中心距離
        protected double mDw1;          //かみ合いピッチ円直径１
        protected double mDw2;          //かみ合いピッチ円直径２
        protected double mC1;           //頂げき１
        protected double mC2;           //頂げき２
        protected double mHw;           //かみ合い歯たけ
        /// <summary>
        /// Computed from both tip and base diameters at mA. It is added to mEpsib to give mEpsic.
        /// </summary>
        protected double mEpsia;        //正面かみ合い率
        protected double mEpsib;        //重なりかみ合い率
        /// <summary>
        /// This is the plain sum mEpsia + mEpsib. For example, 1.45 plus 0.82 gives 2.27.
        /// </summary>
        protected double mEpsic;        //全かみ合い率
        //検討要目

        protected double m_Zm1;         //（計算）またぎ歯数１
        /// <summary>
        /// This computed span tooth count is a double from Ba_Zm and is shown in row 39. It is
        /// separate from the integer mZm2 that the user enters.
        /// </summary>
        protected double m_Zm2;         //（計算）またぎ歯数２
        protected double m_Dp1;         //（計算）オーバ玉直径１
        /// <summary>
        /// This ball diameter is computed by Ba_Dp in functionCalculate1 and shown in row 40. The
        /// entered mDp2 is what the measurement formulas use.
        /// </summary>
        protected double m_Dp2;         //（計算）オーバ玉直径２
        //出力１
        protected double mHbar1;        //またぎ歯１
        /// <summary>
        /// Assigned only in the mode-1 branch of functionCalculate2. In mode 2 its row shows "―".
        /// </summary>
        protected double mHbar2;        //またぎ歯２
        /// <summary>
        /// Assigned only in the mode-2 branch of functionCalculate2. functionCalculate3 passes it
        /// to De_Sbar to get m_Sbar1.
        /// </summary>
        protected double mSbar1;        //計算若しくは基準円弧直線
        protected double mSbar2;        //計算若しくは基準円弧直線
        /// <summary>
        /// Parsed from values[0] of setInputValues2. Th_W uses this entered count, not the computed
        /// m_Zm1.
        /// </summary>
        protected int mZm1;             //（入力）またぎ歯数１ []
        protected int mZm2;             //（入力）またぎ歯数２   
        protected double mW1;           //またぎ歯厚１
        protected double mW2;           //またぎ歯厚２
        /// <summary>
        /// This ball diameter is entered in setInputValues2 and passed to Th_Dm and De_Dm for the
        /// over-ball sizes.
        /// </summary>
        protected double mDp1;          //（入力）オーバ玉直径１
        protected double mDp2;          //（入力）オーバ玉直径２
        protected double mDm1;          //オーバ玉寸法１
        protected double mDm2;          //オーバ玉寸法２
        //設計要目

        protected double mDeltaSt1;     //正面歯厚増減量１
        /// <summary>
        /// This is the transverse thickness change for the second gear, read from values[1] of
        /// setInputValues3 and applied by De_St.
        /// </summary>
        protected double mDeltaSt2;     //正面歯厚増減量２
        /// <summary>
        /// Produced by De_St from mSt1 and mDeltaSt1. All design thickness values, the backlash and
        /// the DXF _St1 value are built from it.
        /// </summary>
        protected double m_St1;         //設計正面歯厚１
        protected double m_St2;         //設計正面歯厚２
        protected double m_Sn1;         //設計歯直角歯厚１
        protected double m_Sn2;         //設計歯直角歯厚２
        protected double m_San1;        //設計頂部幅１
        protected double m_San2;        //設計頂部幅２
        protected double m_Sbar1;       //設計歯直角弦歯厚１
        protected double m_Sbar2;       //設計歯直角弦歯厚２
        protected double m_W1;          //設計またぎ歯厚１
        protected double m_W2;          //設計またぎ歯厚２
        protected double m_Dm1;         //設計オーバ玉寸法１
        protected double m_Dm2;         //設計オーバ玉寸法２
        /// <summary>
        /// This center distance change is read from values[2] of setInputValues3 and passed to De_A
        /// and De_J.
        /// </summary>
        protected double mDeltaA;       //中心距離増減量
        /// <summary>
        /// This design center distance is used by functionCalculate3 for the working angle, pitch
        /// diameters, clearances and contact ratio. It is used again in functionCalculate4.
        /// </summary>
        protected double m_A;           //設計中心距離
        /// <summary>
        /// Stored in degrees. functionCalculate4 recomputes the radian value from m_A rather than
        /// reading this field.
        /// </summary>
        protected double m_Alphawt;     //設計正面かみ合い圧力角
        protected double m_Dw1;         //設計かみ合いピッチ円直径１
        protected double m_Dw2;         //設計かみ合いピッチ円直径２
        protected double m_C1;          //設計頂げき１
        protected double m_C2;          //設計頂げき２
        protected double m_Hw;          //設計かみ合い歯たけ
        protected double m_Epsia;       //設計正面かみ合い率
        protected double m_Epsic;       //設計全かみ合い率
        /// <summary>
        /// This is J[0] from De_J, the circumferential backlash in the pair column.
        /// </summary>
        protected double mJt;           //円周方向バックラッシ
        protected double mJn;           //法線方向バックラッシ
        /// <summary>
        /// Converted from J[2] in radians to degrees. functionCalculate4 also passes it on as
        /// JfixOut.
        /// </summary>
        protected double mJtheta1;      //角度バックラッシ１
        protected double mJtheta2;      //角度バックラッシ２
        protected double mJr;           //半径方向の遊び
        //運転条件
        protected double mN1;           //回転数１
        /// <summary>
        /// Dr_N derives this from mN1 and the tooth ratio. mNTValue[0] carries it on as text.
        /// </summary>
        protected double mN2;           //回転数２
        protected double mVw;           //かみ合いピッチ円周速度
        protected double mMu;           //摩擦係数
        /// <summary>
        /// This average shaft diameter is passed as read to Dr_Effi to get the shaft efficiency.
        /// </summary>
        protected double mDshaft;       //歯車軸直径平均
        protected double mEffiw;        //かみ合い効率
        protected double mEffiShaft;    //軸効率
        /// <summary>
        /// Effi[2] from Dr_Effi. Dr_T uses it for mT2, and it is copied to mValueForGT.Effi.
        /// </summary>
        protected double mEffiTotal;    //伝達効率
        /// <summary>
        /// This driving torque is read from values[1] of setInputValues4. It drives the force,
        /// efficiency and output torque calculations.
        /// </summary>
        protected double mT1;           //トルク１
        protected double mT2;           //トルク２
        protected double mFwt;          //かみ合いピッチ円接線力
        protected double mFwx;          //軸方向力
        protected double mFwr;          //半径方向力
        //入力強度
        protected string mMate1;        //材料名１
        protected string mMate2;        //材料名２
        /// <summary>
        /// Read in setInputValues4 only when the mode is 2. The strength check for that mode reads
        /// only this allowable stress.
        /// </summary>
        protected double mSigmafp1;     //材料の許容歯元曲げ応力１
        protected double mSigmafp2;     //材料の許容歯元曲げ応力２
        //出力強度
        protected double mSigmaf1;      //歯元曲げ応力１
        /// <summary>
        /// Filled only by the mode-1 strength branch. In mode 2 the second gear's stress row shows
        /// "―".
        /// </summary>
        protected double mSigmaf2;      //歯元曲げ応力２
        protected double mSF1;          //曲げ強さ安全率１
        protected double mSF2;          //曲げ強さ安全率２
        //その他必要パラメータ
        protected double mRadAlphan;    //歯直角圧力角（ラジアン）
        /// <summary>
        /// Set from mBeta1 at the start of functionCalculate1 and read again by functionCalculate2,
        /// 3 and 4. Those stages therefore depend on functionCalculate1 having run.
        /// </summary>
        protected double mRadBeta;      //ねじれ角（ラジアン）
        /// <summary>
        /// This transverse pressure angle in radians comes from DT[1] and is shared by both gears.
        /// </summary>
        protected double mRadAlphat;    //正面圧力角（ラジアン）

        #endregion 保護された変数

        //四項目, 2021/7/14
        //項目名オーバ玉直径の後に確認結果を出力する
        #region "項目名配列"
        #region "set"
        //基本要目１
        private string[,] mItemNamesInternalHeli1 =
        {
            {"歯直角モジュール","ｍｍ"},
            {"正面モジュール","ｍｍ"},
            {"歯直角圧力角","°"},
            {"正面圧力角","°"},
            {"歯末のたけ係数","―"},
            {"歯元のたけ係数","―"},
            {"歯底すみ肉半径係数","―"},
            {"ねじれ角","°"},
            {"ねじれ方向","―"},
            {"歯\u3000数","―"},
            {"相当平歯車歯数","―"},
            {"歯直角転位係数","―"},
            {"正面転位係数","―"},
            {"歯\u3000幅","ｍｍ"},
            {"有効歯幅","ｍｍ"},
            {"基準円直径","ｍｍ"},
            {"基礎円直径","ｍｍ"},
            {"リード","ｍｍ"},
            {"歯直角ピッチ","ｍｍ"},
            {"正面ピッチ","ｍｍ"},
            {"正面ピッチ角","°"},
            {"歯直角歯厚","ｍｍ"},
            {"正面歯厚","ｍｍ"},
            {"頂部幅","ｍｍ"},
            {"歯たけ","ｍｍ"},
            {"歯末のたけ","ｍｍ"},
            {"歯元のたけ","ｍｍ"},
            {"歯底すみ肉半径","ｍｍ"},
            {"歯先円直径","ｍｍ"},
            {"歯底円直径","ｍｍ"},
            {"正面かみ合い圧力角","°"},
            {"中心距離修正係数","―"},
            {"中心距離","ｍｍ"},
            {"かみ合いピッチ円直径","ｍｍ"},
            {"頂げき","ｍｍ"},
            {"かみ合い歯たけ","ｍｍ"},
            {"正面かみ合い率","―"},
            {"重なりかみ合い率","―"},
            {"全かみ合い率","―"},
            {"（計算またぎ歯数","―）"},
            {"（計算オーバ玉直径","ｍｍ）"}
        };
        //基本要目２
        private string[,] mItemNamesInternalHeli2 =
        {
            {"弦高さ","ｍｍ"},
            {"歯直角弦歯厚","ｍｍ"},
            {"またぎ歯数","―"},
            {"またぎ歯厚","ｍｍ"},
            {"オーバ玉直径","ｍｍ"},
            {"オーバ玉寸法","ｍｍ"}
        };
        //検討要目１
        private string[,] mItemNamesInternalHeli3 =
        {
            {"正面歯厚増減量","ｍｍ"},
            {"設計正面歯厚","ｍｍ"},
            {"設計歯直角歯厚","ｍｍ"},
            {"設計頂部幅","ｍｍ"},
            {"設計歯直角弦歯厚","ｍｍ"},
            {"設計またぎ歯厚","ｍｍ"},
            {"設計オーバ玉寸法","ｍｍ"},
            {"中心距離増減量","ｍｍ"},
            {"設計中心距離","ｍｍ"},
            {"設計正面かみ合い圧力角","°"},
            {"設計かみ合いピッチ円直径","ｍｍ"},
            {"設計頂げき","ｍｍ"},
            {"設計かみ合い歯たけ","ｍｍ"},
            {"設計正面かみ合い率","―"},
            {"設計全かみ合い率","―"},
            {"円周方向バックラッシ","ｍｍ"},
            {"法線方向バックラッシ","ｍｍ"},
            {"角度バックラッシ","°"},
            {"半径方向の遊び","ｍｍ"}
        };
        //運転条件及び強度検討３
        private string[,] mItemNamesInternalHeli4 =
        {
            {"回転数","ｍｉｎ⁻¹"},
            {"かみ合いピッチ円周速度","ｍｍ/ｓ"},
            {"摩擦係数","―"},
            {"歯車軸直径平均","ｍｍ"},
            {"かみ合い効率","―"},
            {"軸効率","―"},
            {"伝達効率","―"},
            {"トルク","Ｎ・ｍｍ"},
            {"かみ合いピッチ円接線力","Ｎ"},
            {"軸方向力","Ｎ"},
            {"半径方向力","Ｎ"},
            {"歯元曲げ応力","ＭＰａ"},
            {"材料名","―"},
            {"材料の許容歯元曲げ応力","ＭＰａ"},
            {"曲げ強さ安全率","―"},
        };

        #endregion

        #endregion

        #region "メソッド"

        #region "コンストラクタ"
        //--------------------------
        //コンストラクタ
        //--------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gtName">歯車対名</param>
        /// <param name="gtNumber">GT番号</param>
        /// <param name="gtLength">管理する歯車対数</param>
        internal GPInternalHeli(string gtName, int gtNumber, int gtLength) : base(gtName, gtNumber, gtLength)
        {
            //操作用, 2020/01/10
            mInternalNumber = 2;    //駆動ごとの状態（内歯車駆動:1、外歯車駆動:2）

            //ハンド, 2020/01/10
            mHand1 = "";
            // Hands stay empty strings, and mInternalNumber stays at its mode-2 default, until
            // setInputValues1 runs.
            mHand2 = "";

            //材料, 2020/01/10
            mMate1 = "";
            // Empty material names are shown as a full-width space by makeDriveItems1 and
            // makeDriveItems2.
            mMate2 = "";

            //歯車対の種類と名称
            mGPtype = GTrain.PairType.InternalHelical;
            // This type name and mGPtype identify the pair kind in the base class. mGPtype is also
            // copied into mValueForDXF.Type and mValueForGT.Type.
            mGPTypeName = "歯直角方式内はすば歯車対";
            // Captions stay empty until setInputValues1 sets the driving and driven labels from
            // the tooth counts.
            mCaption1 = "";
            mCaption2 = "";

            //項目名
            mItemNames1 = mItemNamesInternalHeli1;
            mItemNames2 = mItemNamesInternalHeli2;
            mItemNames3 = mItemNamesInternalHeli3;
            // The base class name tables now point at this class's four arrays. Their row counts,
            // 41, 6, 19 and 15, size every output array built by the make methods.
            mItemNames4 = mItemNamesInternalHeli4;
        }
        #endregion コンストラクタ

        #region "計算を行うメソッド"  
        //--------------------------
        //計算を行うメソッド
        //--------------------------
        //計算を行うメソッド
        //基本要目計算、そのかみ合い干渉確認
        //大歯車の内歯と小歯車の歯の歯元とが干渉する可能性の確認
        //小歯車の歯先と大歯車の歯先とが干渉する可能性の確認
        protected override string functionCalculate1()
        {
            //戻り値
            string rtnStr = "";

            //内歯外歯対の駆動ごとの状態格納, 2021/4/9
            GCalcuInternalHeli.mInternalNumber = mInternalNumber;//2021/5/24
            //計算
            try
            {
                //事前に求めるパラメータ
                //ねじれ角をラジアンに変換しておく
                mRadAlphan = mAlphan1 * GCalcu.toRad;
                // Both angles come from gear-1 values only, because the gear-2 copies are
                // identical. Later stages reuse these radian fields.
                mRadBeta = mBeta1 * GCalcu.toRad;

                // -歯直角方式からの各値計算-
                // *変換して得る値

                // 正面モジュール, 正面圧力角, 正面転位係数
                double[] DT = new double[4];
                // Ba_Transverse fills DT[0] with the transverse module, DT[1] with the transverse
                // pressure angle in radians, and DT[2] and DT[3] with the two transverse shift
                // coefficients. Only four slots are read, matching the array size.
                GCalcuHelical.Ba_Transverse(mMn1, mRadAlphan, mXn1, mXn2, mRadBeta, ref DT);
                // Both gears share one transverse module, because the normal module and helix
                // angle are shared.
                mMt1 = mMt2 = DT[0];
                mRadAlphat = DT[1];
                // The degree value is kept for display, and the radian value in mRadAlphat is kept
                // for the formulas below.
                mAlphat1 = mAlphat2 = mRadAlphat * GCalcu.toDeg; //正面圧力角は１と２で同一；ラジアンから角度に戻す
                mXt1 = DT[2];
                mXt2 = DT[3]; //正面転位係数１と２の入力は個別に可とする
                //相当平歯車歯数, 特になし
                mZv1 = GCalcuHelical.Ba_Zv(mZ1, mRadBeta);
                // Each gear's virtual tooth count uses its own tooth count but the common helix
                // angle.
                mZv2 = GCalcuHelical.Ba_Zv(mZ2, mRadBeta);
                //歯直角転位係数の最小限界値
                GCalcuHelical.Ba_XnMin(mZv1, mRadAlphan, mXn1, 1, ref rtnStr);
                GCalcuHelical.Ba_XnMin(mZv2, mRadAlphan, mXn2, 2, ref rtnStr);
                // *その他の計算
                //有効歯幅
                mBw = GCalcuHelical.Ba_Bw(mB1, mB2);
                //基準円直径
                mD1 = GCalcuHelical.Ba_D(mZ1, mMn1, mRadBeta);
                // mMn2 equals mMn1, so the two reference diameters differ only through the tooth
                // counts.
                mD2 = GCalcuHelical.Ba_D(mZ2, mMn2, mRadBeta);
                //基礎円直径
                mDb1 = GCalcuHelical.Ba_Db(mD1, mRadAlphat);
                // Both base diameters use the shared transverse pressure angle, so their ratio
                // equals the tooth ratio.
                mDb2 = GCalcuHelical.Ba_Db(mD2, mRadAlphat);
                //リード
                mPz1 = GCalcuHelical.Ba_Pz(mZ1, mMn1, mRadBeta);
                // The lead is computed per gear from tooth count, normal module and helix angle.
                mPz2 = GCalcuHelical.Ba_Pz(mZ2, mMn2, mRadBeta);
                //歯直角ピッチ
                mPn1 = mPn2 = GCalcuHelical.Ba_P(mMn1);
                //正面ピッチ
                mPt1 = mPt2 = GCalcuHelical.Ba_P(mMt1);
                //正面ピッチ角
                mPAngt1 = GCalcuHelical.Ba_PAngt(mZ1) * GCalcu.toDeg;
                // Ba_PAngt returns radians, so the result is converted here to degrees, the same
                // as the other stored angles.
                mPAngt2 = GCalcuHelical.Ba_PAngt(mZ2) * GCalcu.toDeg;
                //歯底すみ肉半径
                mRf1 = GCalcuHelical.Ba_Rf(mRfc1, mMn1);
                // The root fillet radius is scaled from the coefficient and module. A coefficient
                // of 0, which the setter allows, is passed through as is.
                mRf2 = GCalcuHelical.Ba_Rf(mRfc2, mMn2);


                //外歯内歯対でない通常の条件, 2021/4/7
                //歯直角歯厚
                //歯先円直径で切限界で計算結果がでるのでTry文で取るものとする
                if (mInternalNumber == 2)
                {
                    //-内歯車歯車対ではない場合-
                    mSn1 = GCalcuHelical.Ba_Sn(mMn1, mXn1, mRadAlphan);
                    // In mode 2 the second gear is the one sent through GCalcuInternalHeli. Its
                    // normal thickness helper also takes the normal pitch mPn2.
                    mSn2 = GCalcuInternalHeli.Ba_Sn(mMn2, mXn2, mRadAlphan, mPn2);
                    //正面歯厚
                    mSt1 = GCalcuHelical.Ba_St(mSn1, mRadBeta);
                    // The transverse thickness comes from the normal thickness and the helix
                    // angle, by the same call for both gears.
                    mSt2 = GCalcuHelical.Ba_St(mSn2, mRadBeta);
                    //歯たけ
                    // -内歯車及び外歯車の場合-
                    //歯先円直径以下を表示, 2020/01/16
                    //検討要素 内歯外歯対であり、内歯車が大きい場合の歯たけ， 2021/3/29
                    double[] H1 = new double[3];
                    // H1 receives [0] whole depth, [1] addendum and [2] dedendum, in the order
                    // unpacked below.
                    double[] H2 = new double[3];
                    GCalcuHelical.Ba_TDepth(mHac1, mHfc1, mXn1, mMn1, ref H1);
                    // For the second gear the depths come from the GCalcuInternalHeli version,
                    // with the same argument list.
                    GCalcuInternalHeli.Ba_TDepth(mHac2, mHfc2, mXn2, mMn2, ref H2);

                    // The three-slot arrays are unpacked into the per-gear depth fields that the
                    // diameters and later stages use.
                    mH1 = H1[0];
                    mH2 = H2[0];
                    mHa1 = H1[1];
                    mHa2 = H2[1];
                    mHf1 = H1[2];
                    mHf2 = H2[2];

                    //内歯外歯対であり、外歯車が大きい場合
                    //歯先円直径と歯底円直径
                    mDa1 = GCalcuHelical.Ba_Da(mD1, mHa1);
                    // The tip diameter must be computed before the root diameter, because Ba_Df
                    // takes the tip diameter and whole depth.
                    mDa2 = GCalcuInternalHeli.Ba_Da(mD2, mHa2);
                    mDf1 = GCalcuHelical.Ba_Df(mDa1, mH1);
                    // The root diameter of the gear sent through GCalcuInternalHeli comes from its
                    // own Ba_Df, which starts from that gear's tip diameter.
                    mDf2 = GCalcuInternalHeli.Ba_Df(mDa2, mH2);

                    //頂部幅の算定
                    mSan1 = GCalcuHelical.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, mSt1);
                    // The crest width helper for the GCalcuInternalHeli gear also takes that
                    // gear's tooth count and transverse pitch.
                    mSan2 = GCalcuInternalHeli.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, mSt2, mZ2, mPt2);
                    // A crest width of zero or less stops the stage. The catch below prefixes the
                    // 計算中エラー text and a new line to this message.
                    if (mSan1 <= 0 || mSan2 <= 0)
                    {
                        // Throwing here skips every step after it, including the center distance,
                        // contact ratios and rtnStr return of this stage.
                        throw new System.Exception("頂部幅が 0 以下です。");
                    }
                    //いったん「またぎ歯数」「オーバ玉直径」以外のオーバ玉歯数を決める
                    m_Dp1 = GCalcuHelical.Ba_Dp(mMn1, mRadAlphan, mZv1, mXn1);
                    // Each gear gets its ball diameter from the helper that matches whether it is
                    // the GCalcuInternalHeli gear.
                    m_Dp2 = GCalcuInternalHeli.Ba_Dp(mMn2, mRadAlphan, mZv2, mXn2);
                }
                //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
                //外歯内歯対で小歯車が外歯の場合, 2021/4/7
                else if (mInternalNumber == 1)
                {
                    //-小歯車内歯車の場合-
                    mSn1 = GCalcuInternalHeli.Ba_Sn(mMn1, mXn1, mRadAlphan, mPn1);
                    mSn2 = GCalcuHelical.Ba_Sn(mMn2, mXn2, mRadAlphan);
                    mSt1 = GCalcuHelical.Ba_St(mSn1, mRadBeta);
                    // Both transverse thicknesses still use GCalcuHelical.Ba_St in this mode.
                    mSt2 = GCalcuHelical.Ba_St(mSn2, mRadBeta);
                    double[] H1 = new double[3];
                    double[] H2 = new double[3];
                    // H1 and H2 keep the same [0] whole depth, [1] addendum and [2] dedendum
                    // layout as in mode 2.
                    GCalcuInternalHeli.Ba_TDepth(mHac1, mHfc1, mXn1, mMn1, ref H1);
                    GCalcuHelical.Ba_TDepth(mHac2, mHfc2, mXn2, mMn2, ref H2);
                    // These unpacking lines are identical in both branches; only the helpers that
                    // filled H1 and H2 are swapped.
                    mH1 = H1[0];
                    mH2 = H2[0];
                    mHa1 = H1[1];
                    mHa2 = H2[1];
                    mHf1 = H1[2];
                    mHf2 = H2[2];
                    //歯先円直径と歯底円直径（小歯車が内歯車の場合）
                    mDa1 = GCalcuInternalHeli.Ba_Da(mD1, mHa1);
                    mDa2 = GCalcuHelical.Ba_Da(mD2, mHa2);
                    // The root diameter again needs the tip diameter computed just above.
                    mDf1 = GCalcuInternalHeli.Ba_Df(mDa1, mH1);
                    mDf2 = GCalcuHelical.Ba_Df(mDa2, mH2);

                    //頂部幅の算定
                    mSan1 = GCalcuInternalHeli.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, mSt1, mZ1, mPt1);
                    mSan2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, mSt2);
                    // This is the same zero-or-less check as in mode 2, and it is wrapped the same
                    // way by the catch.
                    if (mSan1 <= 0 || mSan2 <= 0)
                    {
                        throw new System.Exception("頂部幅が 0 以下です。");
                    }
                    //いったん「またぎ歯数」「オーバ玉直径」以外のオーバ玉歯数を決める
                    m_Dp1 = GCalcuInternalHeli.Ba_Dp(mMn1, mRadAlphan, mZv1, mXn1);
                    m_Dp2 =GCalcuHelical.Ba_Dp(mMn2, mRadAlphan, mZv2, mXn2);
                }

                //正面かみ合い圧力角
                double Alphawt = GCalcuInternalHeli.Ba_Alphawt(mRadAlphat, mZ1, mZ2, mXt1, mXt2);
                // The working transverse pressure angle stays in radians in the local Alphawt for
                // the helpers below. Only the degree value is stored.
                mAlphawt = Alphawt * GCalcu.toDeg;
                //中心距離修正係数y
                //中心距離A
                //Aはaの新たな記号
                double[] A = new double[2];
                // A[0] receives the center distance modification coefficient and A[1] the center
                // distance, both from the transverse module and the working angle.
                GCalcuInternalHeli.Ba_A(mMt1, mZ1, mZ2, mRadBeta, mRadAlphat, Alphawt, ref A);
                mY = A[0];
                mA = A[1];
                //かみ合いピッチ円直径，引数の引数は大で同じであるが小があるので歯数と圧力角を加える
                double[] Dw = new double[2];
                // Dw[0] and Dw[1] are the working pitch diameters, split from mA by the two tooth
                // counts.
                GCalcuInternalHeli.Ba_Dw(mA, mZ1, mZ2, ref Dw);
                mDw1 = Dw[0];
                mDw2 = Dw[1];
                //頂げき
                double[] C = new double[2];
                // C[0] and C[1] are the tip clearances of the two gears at mA.
                GCalcuInternalHeli.Ba_C(mA, mDa1, mDa2, mDf1, mDf2, ref C);
                mC1 = C[0];
                mC2 = C[1];
                //かみ合い歯たけh
                mHw = GCalcuInternalHeli.Ba_Hw(mA, mDa1, mDa2);
                //正面かみ合い率
                mEpsia = GCalcuInternalHeli.Ba_Epsia(mDa1, mDb1, mDa2, mDb2, mA, Alphawt, mMt1, mRadAlphat);
                //重なりかみ合い率
                mEpsib = GCalcuHelical.Ba_Epsib(mMn1, mRadBeta, mBw);
                //全かみ合い率
                mEpsic = mEpsia + mEpsib;
                //オーバーピン法での歯数
                //歯数は内歯車の場合マイナスになるのでabsを使用, 2021/7/14
                m_Zm1 = GCalcuHelical.Ba_Zm(mRadAlphan, mRadBeta, mZ1, mXn1);
                // Ba_Zm is called through GCalcuHelical for both gears, whichever mode is set.
                m_Zm2 = GCalcuHelical.Ba_Zm(mRadAlphan, mRadBeta, mZ2, mXn2);
                //10月から記入, 2021/3/30
                //大歯車の内歯と小歯車の歯の歯先とが干渉する可能性の確認
                //内歯車の歯先と外歯車の歯の歯たけとが干渉する可能性の確認
                GCalcuInternalHeli.checkInterfere(mZ1, mZ2, mDa1, mDa2, mDb1, mDb2, mA, Alphawt, ref rtnStr);//, 2021/4/7

            }
            catch (System.Exception ex)
            {
                // Any failure in this stage is rethrown as a new Exception carrying only the
                // prefixed message, and the rtnStr built so far is dropped.
                throw new System.Exception(
                    "計算中エラーが発生しました。" + System.Environment.NewLine + ex.Message
                    );
            }

            //return
            return rtnStr;

        }
        //計算を行うメソッド2
        //またぎ歯厚及びオーバピン法の寸法
        //ラックのモジュールから平歯車を求める場合は，内部計算で換算し添数mの変数に格納する
        //大歯車の歯先と小歯車の歯先とが干渉する可能性の確認も加える
        protected override string functionCalculate2()
        {
            //戻り値
            string rtnStr = "";

            //内歯外歯対の駆動ごとの状態格納, 2021/4/9
            GCalcuInternalHeli.mInternalNumber = mInternalNumber;//2021/5/24
            //計算
            try
            {
                //またぎ歯厚
                mW1 = GCalcuHelical.Th_W(mMn1, mRadAlphan, mRadBeta, mXn1, mZ1, mZm1, mB1, 1, ref rtnStr);
                // Span measurements for both gears use GCalcuHelical.Th_W with the entered span
                // counts. The gear index and rtnStr let the helper add a message for gear 1 or 2.
                mW2 = GCalcuHelical.Th_W(mMn2, mRadAlphan, mRadBeta, mXn2, mZ2, mZm2, mB2, 2, ref rtnStr);
                //オーバ玉寸法
                double[] Wm = new double[2];

                //外歯内歯対でない通常の条件, 2021/4/7
                //外歯内歯対の仕様, 2021/4/7
                if (mInternalNumber == 2)
                {
                    //-内歯車歯車対ではない場合-
                    GCalcuHelical.Th_Sbar(mMn1, mRadAlphan, mZv1, mXn1, mHa1, ref Wm);
                    // In mode 2 the chordal values belong to gear 1, and the gear-2 cells show
                    // "―".
                    mHbar1 = Wm[0];
                    mSbar1 = Wm[1];
                    // The over-ball size uses the entered ball diameter mDp1, not the computed
                    // m_Dp1.
                    mDm1 = GCalcuHelical.Th_Dm(mMn1, mMt1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1);
                    // The GCalcuInternalHeli version of Th_Dm takes the same arguments for the
                    // second gear.
                    mDm2 = GCalcuInternalHeli.Th_Dm(mMn2, mMt2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2);
                }
                //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
                //外歯内歯対、小歯車が外歯の場合, 2021/4/7
                else if (mInternalNumber == 1)
                {
                    //-小歯車内歯車の場合-
                    GCalcuHelical.Th_Sbar(mMn2, mRadAlphan, mZv2, mXn2, mHa2, ref Wm);
                    // mHbar1 and mSbar1 are not assigned in this branch.
                    mHbar2 = Wm[0];
                    mSbar2 = Wm[1];
                    // Over-ball sizes swap helpers with the mode, the same way as in
                    // functionCalculate1.
                    mDm1 = GCalcuInternalHeli.Th_Dm(mMn1, mMt1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1);
                    mDm2 = GCalcuHelical.Th_Dm(mMn2, mMt2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2);
                }
            }
            catch (System.Exception ex)
            {
                // Wrapped the same way as in functionCalculate1, so only the combined message
                // reaches the caller.
                throw new System.Exception(
                    "計算中エラーが発生しました。" + System.Environment.NewLine + ex.Message
                    );
            }

            //return
            return rtnStr;

        }
        //計算を行うメソッド3
        //正面歯厚削減での不具合
        //設計歯直角弦歯厚および設計歯直角歯厚の算定式の誤り
        //そのための円周方向バックラッシ以下の影響
        protected override string functionCalculate3()
        {
            //戻り値
            string rtnStr = "";

            //内歯外歯対の駆動ごとの状態格納, 2021/4/9
            GCalcuInternalHeli.mInternalNumber = mInternalNumber;//2021/5/24
            //計算
            try
            {
                //設計正面歯厚
                m_St1 = GCalcuHelical.De_St(mSt1, mDeltaSt1);
                // The design transverse thickness is the base thickness changed by the entered
                // amount. Both stages of the chain below start from it.
                m_St2 = GCalcuHelical.De_St(mSt2, mDeltaSt2);
                //設計歯直角歯厚
                m_Sn1 = GCalcuHelical.De_Sn(m_St1, mRadBeta);
                // The design normal thickness is derived from the design transverse thickness, not
                // from mSn2.
                m_Sn2 = GCalcuHelical.De_Sn(m_St2, mRadBeta);

                //外歯内歯対でない通常の条件, 2021/4/7
                if (mInternalNumber == 2)
                {
                    //-内歯車歯車対ではない場合-
                    //設計頂部幅
                        m_San1 = GCalcuHelical.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, m_St1);
                        // Crest widths are recomputed with the design thickness m_St in place of
                        // mSt, using the same diameters and helpers as functionCalculate1.
                        m_San2 = GCalcuInternalHeli.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, m_St2, mZ2, mPt2);

                    // A thickness change can push the design crest width to zero or below, which
                    // stops this stage.
                    if (m_San1 <= 0 || m_San2 <= 0)
                    {
                        throw new System.Exception("設計頂部幅が 0 以下です。");
                    }
                    //設計歯直角弦歯厚
                    m_Sbar1 = GCalcuHelical.De_Sbar(mRadAlphan, mRadBeta, mXn1, mZv1, mSbar1, mDeltaSt1);
                    //設計またぎ歯厚
                    m_W1 = GCalcuHelical.De_W(mRadAlphan, mRadBeta, mW1, mDeltaSt1);
                    // The design span measurement is derived from the base span measurement and
                    // the thickness change. It is not recomputed from the span count.
                    m_W2 = GCalcuInternalHeli.De_W(mRadAlphan, mRadBeta, mW2, mDeltaSt2);
                    //設計オーバ玉寸法
                    m_Dm1 = GCalcuHelical.De_Dm(mMn1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1, mDm1, mDeltaSt1);
                    // The design over-ball size starts from the base size mDm2 and the entered
                    // ball diameter mDp2, then applies the thickness change.
                    m_Dm2 = GCalcuInternalHeli.De_Dm(mMn2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2, mDm2, mDeltaSt2);

                }
                //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める, 2021/4/11
                //外歯内歯対、小歯車が外歯の場合, 2021/4/7
                else if (mInternalNumber == 1)
                {
                    //-小歯車内歯車の場合-
                    //設計頂部幅
                        m_San1 = GCalcuInternalHeli.Ba_San(mD1, mDa1, mRadAlphat, mRadBeta, mPz1, m_St1, mZ1, mPt1);
                        // The same crest width helpers are used as in functionCalculate1, swapped
                        // for mode 1.
                        m_San2 = GCalcuHelical.Ba_San(mD2, mDa2, mRadAlphat, mRadBeta, mPz2, m_St2);

                    // This check matches the mode-2 branch, with the same message.
                    if (m_San1 <= 0 || m_San2 <= 0)
                    {
                        throw new System.Exception("設計頂部幅が 0 以下です。");
                    }
                    // In mode 1 only the second gear gets a design chordal thickness, built from
                    // mSbar2, which functionCalculate2 filled in the same mode.
                    m_Sbar2 = GCalcuHelical.De_Sbar(mRadAlphan, mRadBeta, mXn2, mZv2, mSbar2, mDeltaSt2);
                    //設計またぎ歯厚
                    m_W1 = GCalcuInternalHeli.De_W(mRadAlphan, mRadBeta, mW1, mDeltaSt1);
                    // The GCalcuHelical span helper now serves the second gear.
                    m_W2 = GCalcuHelical.De_W(mRadAlphan, mRadBeta, mW2, mDeltaSt2);

                    //設計オーバ玉寸法
                    m_Dm1 = GCalcuInternalHeli.De_Dm(mMn1, mRadAlphan, mRadAlphat, mXn1, mZ1, mDp1, mDm1, mDeltaSt1);
                    // The over-ball helpers are swapped to match mode 1.
                    m_Dm2 = GCalcuHelical.De_Dm(mMn2, mRadAlphan, mRadAlphat, mXn2, mZ2, mDp2, mDm2, mDeltaSt2);

                }
                //設計中心距離
                m_A = GCalcuHelical.De_A(mA, mDeltaA);
                //設計正面かみ合い圧力角
                double Alphawt = GCalcuInternalHeli.De_Alphawt(m_A, mDb1, mDb2);
                // The design working angle comes from m_A and the two base diameters, unlike
                // functionCalculate1, which works from shift coefficients. The radian value stays
                // local for the helpers below.
                m_Alphawt = Alphawt * GCalcu.toDeg;

                //設計かみ合いピッチ円直径
                double[] Dw = new double[2];
                // Ba_Dw is reused with m_A, so the design pitch diameters split the design center
                // distance by the tooth counts.
                GCalcuInternalHeli.Ba_Dw(m_A, mZ1, mZ2, ref Dw);

                // m_Dw1 is also what functionCalculate4 uses for the pitch line speed and the mesh
                // forces.
                m_Dw1 = Dw[0];
                m_Dw2 = Dw[1];
                //設計頂げき
                double[] C = new double[2];
                // Design clearances use the design center distance but the unchanged tip and root
                // diameters.
                GCalcuInternalHeli.Ba_C(m_A, mDa1, mDa2, mDf1, mDf2, ref C);
                m_C1 = C[0];
                m_C2 = C[1];
                //設計かみ合い歯たけ
                m_Hw = GCalcuInternalHeli.Ba_Hw(m_A, mDa1, mDa2);
                //設計正面かみ合い率
                m_Epsia = GCalcuInternalHeli.Ba_Epsia(mDa1, mDb1, mDa2, mDb2, m_A, Alphawt, mMt1, mRadAlphat);
                //設計全かみ合い率
                m_Epsic = m_Epsia + mEpsib;

                //円周方向バックラッシ
                //2022.7.30 確認
                double Swt1 = 0d;　　//弦歯厚
                // Both stay 0 unless mInternalNumber is 1 or 2; the shown setters produce only
                // those two values.
                double Swt2 = 0d;    //弦歯厚
                //外歯内歯対でない通常の条件, 2021/4/7
                if (mInternalNumber == 2)
                {
                    //-内歯車歯車対ではない場合-
                    double Sw1 = GCalcuHelical.De_Swt(mRadAlphat, Alphawt, mD1, m_Dw1, mSt1);  //弦歯厚, 2021/4/11
                    // For the GCalcuInternalHeli gear, De_Swt also takes the transverse module.
                    // Sw2 is computed from the base thickness mSt2 at the design working circle.
                    double Sw2 = GCalcuInternalHeli.De_Swt(mMt2, mRadAlphat, Alphawt, mD2, m_Dw2, mSt2);

                    // The same thicknesses are recomputed from the design values m_St, so each
                    // difference below isolates the effect of the thickness change.
                    double m_Sw1 = GCalcuHelical.De_Swt(mRadAlphat, Alphawt, mD1, m_Dw1, m_St1);  //弦歯厚
                    double m_Sw2 = GCalcuInternalHeli.De_Swt(mMt2, mRadAlphat, Alphawt, mD2, m_Dw2, m_St2);
                    // For the GCalcuHelical gear the difference is design minus base. For example,
                    // base 3.10 and design 3.05 give Swt1 = -0.05.
                    Swt1 =(m_Sw1 - Sw1);
                    // For the GCalcuInternalHeli gear the order is reversed, base minus design.
                    // The two signs swap with the mode in the other branch.
                    Swt2 = Sw2 - m_Sw2;

                }
                //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める, 2021/5/5
                //外歯内歯対、小歯車が外歯の場合, 2021/4/7
                else if (mInternalNumber == 1)
                {
                    //-小歯車内歯車の場合-

                    double Sw1 = GCalcuInternalHeli.De_Swt(mMt1, mRadAlphat, Alphawt, mD1, m_Dw1, mSt1);
                    // In mode 1 the first gear's value comes from the GCalcuInternalHeli helper,
                    // which also takes mMt1.
                    double Sw2 = GCalcuHelical.De_Swt(mRadAlphat, Alphawt, mD2, m_Dw2, mSt2);

                    // The design thickness versions match the base ones above.
                    double m_Sw1 = GCalcuInternalHeli.De_Swt(mMt1, mRadAlphat, Alphawt, mD1, m_Dw1, m_St1);
                    double m_Sw2 = GCalcuHelical.De_Swt(mRadAlphat, Alphawt, mD2, m_Dw2, m_St2);
                    // The first gear is now the GCalcuInternalHeli gear, so its difference is base
                    // minus design.
                    Swt1 = Sw1 - m_Sw1;
                    // The second gear is now the GCalcuHelical gear, so its difference is design
                    // minus base.
                    Swt2 = m_Sw2 - Sw2;
                }

                //バックラッシ
                double[] J = new double[5];
                // De_J fills J[0] with the circumferential backlash, J[1] with the normal
                // backlash, J[2] and J[3] with the angular backlash of each gear in radians, and
                // J[4] with the radial play.
                GCalcuInternalHeli.De_J(Swt1, Swt2, mDeltaA, mRadBeta, Alphawt, m_Dw1, m_Dw2, m_C1, m_C2, ref J);
                // The two linear backlash values go to the pair column of the design table.
                mJt = J[0];
                mJn = J[1];
                // The angular backlash is converted to degrees to match its ° unit in the name
                // table.
                mJtheta1 = J[2] * GCalcu.toDeg;
                mJtheta2 = J[3] * GCalcu.toDeg;
                // The radial play is shown in the pair column, row 18.
                mJr = J[4];


                //大歯車の内歯と小歯車の歯先とが干渉する可能性の確認
                //内歯車の歯先と外歯車の歯の歯たけとが干渉する可能性の確認
                GCalcuInternalHeli.checkInterfere(mZ1, mZ2, mDa1, mDa2, mDb1, mDb2, m_A, Alphawt, ref rtnStr);//, 2021/4/7

            }
            catch (System.Exception ex)
            {
                // Because this rethrows, the DXF values below are stored only when the whole stage
                // succeeds.
                throw new System.Exception(
                    "計算中エラーが発生しました。" + System.Environment.NewLine + ex.Message
                    );

            }

            //図示のための値を保存しておく
            mValueForDXF.Type = mGPtype;//2.0作成2021.07.23
            // Only gear-1 module and angles are stored, because the gear-2 values are copies of
            // them.
            mValueForDXF.Mn = mMn1;//2.0作成2021.07.23
            mValueForDXF.Mt = mMt1;//2.0作成2021.07.23
            mValueForDXF.Alphan = mAlphan1;//2.0作成2021.07.23
            mValueForDXF.Alphat = mAlphat1;//2.0作成2021.07.23
            mValueForDXF.Beta = mBeta1;//2.0作成2021.07.23
            mValueForDXF.Hand1 = mHand1;//2.0作成2021.07.23
            mValueForDXF.Hand2 = mHand2;//2.0作成2021.07.23
            // Both A1 and A2 get the same base center distance, and both _A1 and _A2 the same
            // design center distance.
            mValueForDXF.A1 = mA;//2.0作成2021.07.23
            mValueForDXF.A2 = mA;//2.0作成2021.07.23
            mValueForDXF._A1 = m_A;//2.0作成2021.07.23
            mValueForDXF._A2 = m_A;//2.0作成2021.07.23
            mValueForDXF.Z1 = mZ1;//2.0作成2021.07.23
            mValueForDXF.Z2 = mZ2;//2.0作成2021.07.23
            mValueForDXF.Xn1 = mXn1;//2.0作成2021.07.23
            mValueForDXF.Xn2 = mXn2;//2.0作成2021.07.23
            mValueForDXF.Ha1 = mHa1;//2.0作成2021.07.23
            mValueForDXF.Ha2 = mHa2;//2.0作成2021.07.23
            mValueForDXF.Hf1 = mHf1;//2.0作成2021.07.23
            mValueForDXF.Hf2 = mHf2;//2.0作成2021.07.23
            mValueForDXF.B1 = mB1;//2.0作成2021.07.23
            mValueForDXF.B2 = mB2;//2.0作成2021.07.23
            mValueForDXF.D1 = mD1;//2.0作成2021.07.23
            mValueForDXF.D2 = mD2;//2.0作成2021.07.23
            mValueForDXF.Da1 = mDa1;//2.0作成2021.07.23
            mValueForDXF.Da2 = mDa2;//2.0作成2021.07.23
            mValueForDXF.Df1 = mDf1;//2.0作成2021.07.23
            mValueForDXF.Df2 = mDf2;//2.0作成2021.07.23
            mValueForDXF.Db1 = mDb1;//2.0作成2021.07.23
            mValueForDXF.Db2 = mDb2;//2.0作成2021.07.23
            mValueForDXF.PAngt1 = mPAngt1;//2.0作成2021.07.23
            mValueForDXF.PAngt2 = mPAngt2;//2.0作成2021.07.23
            // The design transverse thicknesses are passed on for drawing, rather than the base
            // mSt values.
            mValueForDXF._St1 = m_St1;//2.0作成2021.07.23
            mValueForDXF._St2 = m_St2;//2.0作成2021.07.23

            //戻り値
            return rtnStr;
        }
        //計算を行うメソッド4
        //回転数等及び強度検討
        //要素を変えた場合には入力流れ直しが必要
        protected override string functionCalculate4()
        {
            //戻り値
            string rtnStr = "";

            //内歯外歯対の駆動ごとの状態格納, 2021/4/9
            GCalcuInternalHeli.mInternalNumber = mInternalNumber;//2021/5/24
            //計算
            try
            {
                //運転条件の計算
                double Alphawt = GCalcuInternalHeli.De_Alphawt(m_A, mDb1, mDb2);

                //回転数
                mN2 = GCalcuHelical.Dr_N(mN1, mZ1, mZ2);
                //かみ合いピッチ円周速度
                mVw = GCalcuHelical.Dr_Vw(mN1, m_Dw1);
                //かみ合いピッチ円接線力，軸方向力，半径方向力
                //パラメータはかみ合いピッチ円直径, 2021/3/29
                double[] F = new double[3];
                // Dr_F works from the driving torque mT1 and the design pitch diameter m_Dw1. It
                // fills F[0] with the tangential force, F[1] with the axial force and F[2] with
                // the radial force.
                GCalcuHelical.Dr_F(mT1, m_Dw1, Alphawt, mRadBeta, ref F);
                // The forces must be set before Dr_Effi, which reads mFwx and mFwr.
                mFwt = F[0];
                mFwx = F[1];
                mFwr = F[2];
                //効率
                double[] Effi = new double[3];
                // Dr_Effi fills Effi[0] with the mesh efficiency, Effi[1] with the shaft
                // efficiency and Effi[2] with the total efficiency, from friction, virtual tooth
                // counts, torque, shaft diameter and forces.
                GCalcuInternalHeli.Dr_Effi(mMu, mZv1, mZv2, mT1, mDshaft, mFwx, mFwr, ref Effi);
                mEffiw = Effi[0];
                mEffiShaft = Effi[1];
                mEffiTotal = Effi[2];
                // The output torque uses the total efficiency just computed, so this line must
                // stay after Dr_Effi.
                mT2 = GCalcuHelical.Dr_T(mT1, mZ1, mZ2, mEffiTotal);

                //強度の計算
                //大小歯車それぞれの歯が内歯車か外歯車かで大きく異なる, 2021/7/16
                //内歯外歯対の場合、外歯車が小歯車なら外歯車が、内歯車が小歯車なら内歯車が歯元曲げで強度的に不利
                //検討が必要だが内歯外歯対で外歯車が小歯車の場合を強度的に不利として算定するものとする
                //外歯内歯対でない通常の条件, 2021/4/7
                if (mInternalNumber == 2)
                {
                    //-内歯車歯車対ではない場合-
                    GCalcuStrength.setItemValues(
                        mMn1, mRfc1, mAlphan1, mBeta1, mZ1, mD1, mDb1, mDa1, mDf1, mBw, m_Dw1, m_St1, m_Epsia, mEpsib,
                        mFwt, mFwr, mSigmafp1);

                    // GCalcuStrength keeps its inputs and results in static members. setItemValues
                    // must come first, and mSigmaf and mSF must be read right after, before any
                    // other caller reuses them.
                    GCalcuStrength.calcuToothBendingStrength();
                    // In mode 2 only gear 1, the GCalcuHelical gear, gets a bending stress and
                    // safety factor.
                    mSigmaf1 = GCalcuStrength.mSigmaf;
                    // mSF2 is left unassigned in this branch, and its row shows "―".
                    mSF1 = GCalcuStrength.mSF;
                }
                //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める, 2021/4/11
                //外歯内歯対で小歯車が外歯の場合, 2021/4/7
                else if (mInternalNumber == 1)
                {
                    //-小歯車内歯車の場合-
                    GCalcuStrength.setItemValues(
                        mMn2, mRfc2, mAlphan2, mBeta2, mZ2, mD2, mDb2, mDa2, mDf2, mBw, m_Dw2, m_St2, m_Epsia, mEpsib,
                        mFwt, mFwr, mSigmafp2);

                    // The mode-1 branch passes the second gear's module, angles, diameters,
                    // thickness and allowable stress to the same static sequence.
                    GCalcuStrength.calcuToothBendingStrength();
                    // In mode 1 only gear 2, the GCalcuHelical gear, gets a bending stress and
                    // safety factor.
                    mSigmaf2 = GCalcuStrength.mSigmaf;
                    // mSF1 is left unassigned in this branch, and makeDriveItems1 shows "―" for
                    // it.
                    mSF2 = GCalcuStrength.mSF;
                }


            }
            catch (System.Exception ex)
            {
                // Wrapped like the other stages. If this throws, mNTValue and mValueForGT below
                // are not updated.
                throw new System.Exception(
                    "計算中エラーが発生しました。" + System.Environment.NewLine + ex.Message
                    );

            }

            //回転数及びトルクはすでに求めているものと重複しているので、NT用に出力値の模2を出力
            mNTValue[0] = mN2.ToString();
            // Output speed and torque are passed on as plain ToString text, without mValueFormat.
            mNTValue[1] = mT2.ToString();

            //図示のための値を保存しておく
            //計算とは関係ない, 2021/3/29
            mValueForGT.Type = mGPtype;//2.0作成2021.07.23
            // This copy runs only after a successful stage. Module and tooth counts are copied
            // together with the running values.
            mValueForGT.Mn = mMn1;//2.0作成2021.07.23
            mValueForGT.Z1 = mZ1;//2.0作成2021.07.23
            mValueForGT.Z2 = mZ2;//2.0作成2021.07.23
            mValueForGT.Effi = mEffiTotal;//2.0作成2021.07.23
            mValueForGT.N1 = mN1;//2.0作成2021.07.23
            mValueForGT.N2 = mN2;//2.0作成2021.07.23
            mValueForGT.T1 = mT1;//2.0作成2021.07.23
            mValueForGT.T2 = mT2;//2.0作成2021.07.23
            // Out and in angular backlash come from the first and second gear values that
            // functionCalculate3 stored.
            mValueForGT.JfixOut = mJtheta1;//2.0作成2021.07.23
            // JfixIn takes the second gear's angular backlash, which functionCalculate3 stored in
            // degrees.
            mValueForGT.JfixIn = mJtheta2;//2.0作成2021.07.23

            //戻り値
            return rtnStr;
        }
        #endregion 計算を行うメソッド

        #region "入力値をセットするメソッド"

        //--------------------------
        //入力値をセットするメソッド
        //--------------------------
        //入力値をセットするメソッド1
        protected override void setInputValues1(string[] values)
        {
            // The values array is read by fixed index: 0 to 5 are shared inputs, 6 and 7 are the
            // hands, 9 and 10 are the tooth counts, 11 and 12 are the shift coefficients, and 13
            // and 14 are the face widths.
            try
            {
                //入力値を取得する
                mMn1 = double.Parse(values[0]);     //歯直角モジュール１
                // Each shared input is parsed once and copied to the second gear, so the pair
                // always has matching module, pressure angle, depth coefficients, fillet
                // coefficient and helix angle.
                mMn2 = mMn1;                        //歯直角モジュール２
                mAlphan1 = double.Parse(values[1]);
                mAlphan2 = mAlphan1;
                mHac1 = double.Parse(values[2]);
                mHac2 = mHac1;
                mHfc1 = double.Parse(values[3]);
                mHfc2 = mHfc1;
                //入力値の判定追加, 2021/4/11
                mRfc1 = double.Parse(values[4]);
                mRfc2 = mRfc1;
                // Accepts 0 or values from 0.1 up. For example, 0.05 or -0.2 throws, while 0 and
                // 0.1 pass.
                if (mRfc1 < 0.1 && mRfc1 != 0)
                {
                    // This message reaches the catch below, which rethrows it unchanged because it
                    // is not empty.
                    throw new System.Exception("歯底すみ肉半径係数は 0.1 以上、又は 0 の必要があります。");
                }
                mBeta1 = double.Parse(values[5]);
                mBeta2 = mBeta1;
                mHand1 = values[6];
                // Hands are stored as raw strings, not parsed.
                mHand2 = values[7];
                mZ1 = int.Parse(values[9]);
                // Tooth counts go through int.Parse, so decimal text such as "40.5" throws.
                mZ2 = int.Parse(values[10]);
                mXn1 = double.Parse(values[11]);
                // Each gear keeps its own normal shift coefficient.
                mXn2 = double.Parse(values[12]);
                mB1 = double.Parse(values[13]);
                mB2 = double.Parse(values[14]);
                //2021.11.11
                if (mZ1 > mZ2)
                {
                    //内歯外歯対の駆動ごとの状態格納, 2021/4/9
                    mInternalNumber = 1;  //内歯車駆動
                    // mZ1 greater than mZ2 selects mode 1. For example, 60 and 20 make gear 1 the
                    // driving internal gear, and the calculations send gear 1 through
                    // GCalcuInternalHeli.
                    mCaption1 = "駆動:内歯車";
                    mCaption2 = "被動:外歯車";
                    
                }
                else
                {
                    //内歯外歯対の駆動ごとの状態格納, 2021/4/9
                    mInternalNumber = 2;  //外歯車駆動
                    // Equal counts also fall here. For example, 20 and 60, or 30 and 30, select
                    // mode 2, and gear 2 is sent through GCalcuInternalHeli.
                    mCaption1 = "駆動:外歯車";
                    mCaption2 = "被動:内歯車";
                }
            }
            catch (System.Exception ex)
            {
                //クラスを利用する他の関数で同じようなエラーメッセージを作成していたため、ある場合はそのままで渡す, 2021/7/10
                string sr;
                // Parse and index errors carry their own non-empty messages, so they are passed on
                // as is; the generic text is used only for an empty message.
                if (ex.Message != "")
                {
                    sr = ex.Message;
                }
                else
                {
                    // This text is used only when the caught exception has an empty message.
                    sr = "不適切な入力があります。";
                }
                // Fields assigned before the failing entry keep their new values.
                throw new System.Exception(sr);
            }
            

        }
        //入力値をセットするメソッド2
        protected override void setInputValues2(string[] values)
        {
            try
            {
                //入力値を取得する
                mZm1 = int.Parse(values[0]);
                // Span counts must be integers, and the ball diameters below are parsed as
                // doubles.
                mZm2 = int.Parse(values[1]);
                mDp1 = double.Parse(values[2]);
                // These entered ball diameters, not the computed m_Dp values, feed Th_Dm and
                // De_Dm.
                mDp2 = double.Parse(values[3]);

            }
            catch (System.Exception)
            {
                // Any failure here, whatever its cause, becomes the one generic message.
                throw new System.Exception(
                "不適切な入力があります。");
            }

        }
        //入力値をセットするメソッド3
        protected override void setInputValues3(string[] values)
        {
            try
            {
                //入力値を取得する
                mDeltaSt1 = double.Parse(values[0]);
                // Each gear has its own transverse thickness change.
                mDeltaSt2 = double.Parse(values[1]);
                // The center distance change is added to mA by De_A in functionCalculate3.
                mDeltaA = double.Parse(values[2]);

            }
            catch (System.Exception)
            {
                // As in setInputValues2, the original error text is replaced by the generic
                // message.
                throw new System.Exception(
                "不適切な入力があります。");
            }

        }//入力値をセットするメソッド4
        /// <summary>
        /// Depends on mInternalNumber already having been set by setInputValues1, because the mode
        /// decides which allowable stress entry is parsed.
        /// </summary>
        protected override void setInputValues4(string[] values)
        {
            try
            {
                //入力値を取得する
                mN1 = double.Parse(values[0]);
                mT1 = double.Parse(values[1]);
                mMu = double.Parse(values[2]);
                // Friction and shaft diameter are parsed as doubles and passed unchanged to
                // Dr_Effi.
                mDshaft = double.Parse(values[3]);
                mMate1 = values[4];
                mMate2 = values[5];

                // Mode 2 reads only values[6] and mode 1 only values[7], matching the one gear
                // whose strength functionCalculate4 checks.
                if (mInternalNumber == 2)
                {
                    mSigmafp1 = double.Parse(values[6]);
                }
                else
                {
                    // In mode 1 the allowable stress belongs to the second gear, the gear that the
                    // mode-1 strength branch evaluates.
                    mSigmafp2 = double.Parse(values[7]);
                }

            }
            catch (System.Exception)
            {
                // The generic message replaces any parse error text.
                throw new System.Exception(
                "不適切な入力があります。");
            }

        }
        #endregion 入力値をセットするメソッド

        #region "出力値を作成するメソッド"

        //--------------------------
        //出力値を作成するメソッド
        //--------------------------
        //出力値を作成するメソッド1
        //画面表示用，3月まで記入削除, 2021/3/29
        //ラック歯切り工具ベースのモジュールと圧力角から直歯かもしくはねじれ歯で換算したモジュールに表示は変化させる
        protected override void makeBasicItems1()
        {
            // The array length comes from the name table, 41 rows, so index i here matches row i
            // of mItemNamesInternalHeli1.
            mBasicItems1 = new string[mItemNames1.GetLength(0)];
            // Raw inputs use plain ToString, and computed values use mValueFormat.
            mBasicItems1[0] = mMn1.ToString();
            mBasicItems1[1] = mMt1.ToString(mValueFormat);
            mBasicItems1[2] = mAlphan1.ToString();
            mBasicItems1[3] = mAlphat1.ToString(mValueFormat);
            mBasicItems1[4] = mHac1.ToString();
            mBasicItems1[5] = mHfc1.ToString();
            mBasicItems1[6] = mRfc1.ToString();
            mBasicItems1[7] = mBeta1.ToString();
            mBasicItems1[8] = mHand1;
            mBasicItems1[9] = mZ1.ToString();
            mBasicItems1[10] = mZv1.ToString(mValueFormat);
            mBasicItems1[11] = mXn1.ToString();
            mBasicItems1[12] = mXt1.ToString(mValueFormat);
            mBasicItems1[13] = mB1.ToString();
            // Row 14 is blank per gear, because the one effective face width is shown in the W
            // array.
            mBasicItems1[14] = "";  //有効歯幅1
            

            mBasicItems1[15] = mD1.ToString(mValueFormat);
            mBasicItems1[16] = mDb1.ToString(mValueFormat);
            mBasicItems1[17] = mPz1.ToString(mValueFormat);
            mBasicItems1[18] = mPn1.ToString(mValueFormat);
            mBasicItems1[19] = mPt1.ToString(mValueFormat);
            mBasicItems1[20] = mPAngt1.ToString(mValueFormat);
            mBasicItems1[21] = mSn1.ToString(mValueFormat);
            mBasicItems1[22] = mSt1.ToString(mValueFormat);
            mBasicItems1[23] = mSan1.ToString(mValueFormat);
            mBasicItems1[24] = mH1.ToString(mValueFormat);
            mBasicItems1[25] = mHa1.ToString(mValueFormat);
            mBasicItems1[26] = mHf1.ToString(mValueFormat);
            mBasicItems1[27] = mRf1.ToString(mValueFormat);
            mBasicItems1[28] = mDa1.ToString(mValueFormat);
            mBasicItems1[29] = mDf1.ToString(mValueFormat);
            // Rows 30 to 32, the working angle, modification coefficient and center distance,
            // belong to the pair and are filled in makeBasicItemsW.
            for (int i = 30; i <= 32; i++)
            {
                mBasicItems1[i] = "";
            }
            // The working pitch diameter and clearance are per-gear values, so they stay in this
            // array.
            mBasicItems1[33] = mDw1.ToString(mValueFormat);
            mBasicItems1[34] = mC1.ToString(mValueFormat);
            mBasicItems1[35] = "";
            // Rows 35 to 38, the working depth and the three contact ratios, are shown only in the
            // W array.
            mBasicItems1[36] = "";
            mBasicItems1[37] = "";
            mBasicItems1[38] = "";
            // The computed span count is a double and is formatted with mValueFormat, unlike the
            // integer span count shown in makeWDmItems1.
            mBasicItems1[39] = m_Zm1.ToString(mValueFormat);
            mBasicItems1[40] = m_Dp1.ToString(mValueFormat);
        }
        //出力値を作成するメソッド2
        //外歯内歯対の要素, 2021/4/7
        protected override void makeBasicItems2()
        {
            // This array is sized from mItemNames1 as well, because both gears use the same 41-row
            // basic table.
            mBasicItems2 = new string[mItemNames1.GetLength(0)];
            mBasicItems2[0] = mMn2.ToString();
            mBasicItems2[1] = mMt2.ToString(mValueFormat);
            mBasicItems2[2] = mAlphan2.ToString();
            mBasicItems2[3] = mAlphat2.ToString(mValueFormat);
            mBasicItems2[4] = mHac2.ToString();
            mBasicItems2[5] = mHfc2.ToString();
            mBasicItems2[6] = mRfc2.ToString();
            mBasicItems2[7] = mBeta2.ToString();
            mBasicItems2[8] = mHand2;
            mBasicItems2[9] = mZ2.ToString();
            mBasicItems2[10] = mZv2.ToString(mValueFormat);
            mBasicItems2[11] = mXn2.ToString();
            mBasicItems2[12] = mXt2.ToString(mValueFormat);
            mBasicItems2[13] = mB2.ToString();
            // Left blank for the same reason as row 14 of gear 1: the width is shown in the W
            // array.
            mBasicItems2[14] = "";  //有効歯幅2
            

            mBasicItems2[15] = mD2.ToString(mValueFormat);
            mBasicItems2[16] = mDb2.ToString(mValueFormat);
            mBasicItems2[17] = mPz2.ToString(mValueFormat);
            mBasicItems2[18] = mPn2.ToString(mValueFormat);
            mBasicItems2[19] = mPt2.ToString(mValueFormat);
            mBasicItems2[20] = mPAngt2.ToString(mValueFormat);
            mBasicItems2[21] = mSn2.ToString(mValueFormat);
            mBasicItems2[22] = mSt2.ToString(mValueFormat);
            mBasicItems2[23] = mSan2.ToString(mValueFormat);
            mBasicItems2[24] = mH2.ToString(mValueFormat);
            mBasicItems2[25] = mHa2.ToString(mValueFormat);
            mBasicItems2[26] = mHf2.ToString(mValueFormat);
            mBasicItems2[27] = mRf2.ToString(mValueFormat);
            mBasicItems2[28] = mDa2.ToString(mValueFormat);
            mBasicItems2[29] = mDf2.ToString(mValueFormat);
            // These pair-wide rows are left to makeBasicItemsW.
            for (int i = 30; i <= 32; i++)
            {
                mBasicItems2[i] = "";
            }
            mBasicItems2[33] = mDw2.ToString(mValueFormat);
            mBasicItems2[34] = mC2.ToString(mValueFormat);
            mBasicItems2[35] = "";
            mBasicItems2[36] = "";
            mBasicItems2[37] = "";
            mBasicItems2[38] = "";
            // Rows 39 and 40 show the computed span count and ball diameter from
            // functionCalculate1.
            mBasicItems2[39] = m_Zm2.ToString(mValueFormat);
            mBasicItems2[40] = m_Dp2.ToString(mValueFormat);

        }
        //出力値を作成するメソッド3
        //基本計算値を入力しカレント
        protected override void makeBasicItemsW()
        {
            //有効歯幅があるので配列サイズは両方で使用している大きい方にあえる
            mBasicItemsW = new string[mItemNames1.GetLength(0)];
            // The W array fills only rows that belong to the pair, the reverse of the per-gear
            // arrays. Rows 0 to 13 are per-gear and stay blank here.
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
            // The effective face width is shown with plain ToString, unlike the computed values
            // formatted below.
            mBasicItemsW[14] = mBw.ToString();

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

            // The working angle is shown in degrees, from the field functionCalculate1 converted.
            mBasicItemsW[30] = mAlphawt.ToString(mValueFormat);
            mBasicItemsW[31] = mY.ToString(mValueFormat);
            mBasicItemsW[32] = mA.ToString(mValueFormat);
            mBasicItemsW[33] = "";
            mBasicItemsW[34] = "";

            // Working depth and the three contact ratios fill rows 35 to 38.
            mBasicItemsW[35] = mHw.ToString(mValueFormat);
            mBasicItemsW[36] = mEpsia.ToString(mValueFormat);
            mBasicItemsW[37] = mEpsib.ToString(mValueFormat);
            mBasicItemsW[38] = mEpsic.ToString(mValueFormat);
            // Rows 39 and 40 are per-gear computed values, so they stay blank in this array.
            mBasicItemsW[39] = "";
            mBasicItemsW[40] = "";

        }
        //出力値を作成するメソッド4
        protected override void makeWDmItems1()
        {
            // Sized from the six-row measurement table.
            mWDmItems1 = new string[mItemNames2.GetLength(0)];
            // Chordal values exist only for the gear not sent through GCalcuInternalHeli. In mode
            // 2 that is gear 1.
            if (mInternalNumber == 2)
            {
                mWDmItems1[0] = mHbar1.ToString(mValueFormat);
                mWDmItems1[1] = mSbar1.ToString(mValueFormat);
            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            //外歯内歯対、小歯車が外歯の場合, 2021/4/7
            else if (mInternalNumber == 1)
            {
                // In mode 1 gear 1 has no chordal values, because functionCalculate2 skipped them,
                // so dashes fill the two rows.
                mWDmItems1[0] = "―";
                mWDmItems1[1] = "―";
            }
            // Entered span count and ball diameter are echoed with plain ToString.
            mWDmItems1[2] = mZm1.ToString();
            mWDmItems1[3] = mW1.ToString(mValueFormat);
            mWDmItems1[4] = mDp1.ToString();
            // The over-ball size from functionCalculate2 is formatted like the other computed
            // values.
            mWDmItems1[5] = mDm1.ToString(mValueFormat);
        }
        //外歯内歯対の要素, 2021/4/7
        protected override void makeWDmItems2()
        {
            // This six-row array mirrors makeWDmItems1 for the second gear.
            mWDmItems2 = new string[mItemNames2.GetLength(0)];
            if (mInternalNumber == 2)
            {
                // In mode 2 gear 2 is the GCalcuInternalHeli gear and has no chordal values, so
                // its cells show "―".
                mWDmItems2[0] = "―";
                mWDmItems2[1] = "―";
            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            //外歯内歯対、小歯車が外歯の場合, 2021/4/7
            else if (mInternalNumber == 1)
            {
                // In mode 1 the values from the Th_Sbar call on gear 2 are shown.
                mWDmItems2[0] = mHbar2.ToString(mValueFormat);
                mWDmItems2[1] = mSbar2.ToString(mValueFormat);
            }
            // Entered measurement inputs for gear 2 are echoed as typed values.
            mWDmItems2[2] = mZm2.ToString();
            mWDmItems2[3] = mW2.ToString(mValueFormat);
            mWDmItems2[4] = mDp2.ToString();
            mWDmItems2[5] = mDm2.ToString(mValueFormat);
        } 
        //出力値を作成するメソッド5
        //正面歯厚削減での不具合
        //設計歯直角弦歯厚および設計歯直角歯厚の算定式の誤り
        //そのための円周方向バックラッシ以下の影響
        protected override void makeDesignItems1()
        {
            // Sized from the 19-row design table, so indices 0 to 18 match its rows.
            mDesignItems1 = new string[mItemNames3.GetLength(0)];
            // The entered thickness change is echoed without mValueFormat.
            mDesignItems1[0] = mDeltaSt1.ToString();
            mDesignItems1[1] = m_St1.ToString(mValueFormat);
            mDesignItems1[2] = m_Sn1.ToString(mValueFormat);
            mDesignItems1[3] = m_San1.ToString(mValueFormat);
            // Row 4 shows the design chordal thickness only when functionCalculate3 computed it
            // for gear 1, which happens in mode 2.
            if (mInternalNumber == 2)
            {
                mDesignItems1[4] = m_Sbar1.ToString(mValueFormat);
            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            else if (mInternalNumber == 1)
            {
                // In mode 1 m_Sbar1 is not computed, so a dash is shown.
                mDesignItems1[4] = "―";
            }
            mDesignItems1[5] = m_W1.ToString(mValueFormat);
            mDesignItems1[6] = m_Dm1.ToString(mValueFormat);
            // Rows 7 to 9, the center distance change, design center distance and working angle,
            // are pair values shown in makeDesignItemsW.
            mDesignItems1[7] = "";
            mDesignItems1[8] = "";
            mDesignItems1[9] = "";
            // The design pitch diameter and clearance are per-gear values.
            mDesignItems1[10] = m_Dw1.ToString(mValueFormat);
            // This is the design tip clearance of gear 1, C[0] from the design-stage Ba_C call.
            mDesignItems1[11] = m_C1.ToString(mValueFormat);
            mDesignItems1[12] = "";
            // Rows 12 to 16, working depth, contact ratios and linear backlash, are shown in the W
            // array.
            mDesignItems1[13] = "";
            mDesignItems1[14] = "";
            mDesignItems1[15] = "";
            mDesignItems1[16] = "";
            //角度バックラッシ
            mDesignItems1[17] = mJtheta1.ToString(mValueFormat);
            // Radial play, row 18, is a pair value shown in makeDesignItemsW.
            mDesignItems1[18] = "";
        }
        //出力値を作成するメソッド5
        //外歯内歯対の要素, 2021/4/7
        protected override void makeDesignItems2()
        {
            // This array mirrors makeDesignItems1 with the second gear's design values.
            mDesignItems2 = new string[mItemNames3.GetLength(0)];
            mDesignItems2[0] = mDeltaSt2.ToString();
            mDesignItems2[1] = m_St2.ToString(mValueFormat);
            mDesignItems2[2] = m_Sn2.ToString(mValueFormat);
            mDesignItems2[3] = m_San2.ToString(mValueFormat);
            if (mInternalNumber == 2)
            {
                // In mode 2 gear 2 has no design chordal thickness.
                mDesignItems2[4] = "―";
            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            else if (mInternalNumber == 1)
            {
                // In mode 1 the second gear's design chordal thickness from functionCalculate3 is
                // shown.
                mDesignItems2[4] = m_Sbar2.ToString(mValueFormat);
            }
            // The design span and over-ball sizes of gear 2 are shown regardless of mode.
            mDesignItems2[5] = m_W2.ToString(mValueFormat);
            mDesignItems2[6] = m_Dm2.ToString(mValueFormat);
            mDesignItems2[7] = "";
            mDesignItems2[8] = "";
            mDesignItems2[9] = "";
            mDesignItems2[10] = m_Dw2.ToString(mValueFormat);
            mDesignItems2[11] = m_C2.ToString(mValueFormat);
            mDesignItems2[12] = "";
            mDesignItems2[13] = "";
            mDesignItems2[14] = "";
            mDesignItems2[15] = "";
            mDesignItems2[16] = "";
            //角度バックラッシ
            mDesignItems2[17] = mJtheta2.ToString(mValueFormat);
            mDesignItems2[18] = "";
        }
        //出力値を作成するメソッド7
        //正面歯厚削減での不具合
        //設計歯直角弦歯厚および設計歯直角歯厚の算定式の誤り
        //そのための円周方向バックラッシ以下の影響
        protected override void makeDesignItemsW()
        {
            //検討要目, 2021/3/29
            mDesignItemsW = new string[mItemNames3.GetLength(0)];
            // Rows 0 to 6 are per-gear design values, so they stay blank in the pair array.
            mDesignItemsW[0] = "";
            mDesignItemsW[1] = "";
            mDesignItemsW[2] = "";
            mDesignItemsW[3] = "";
            mDesignItemsW[4] = "";
            mDesignItemsW[5] = "";
            mDesignItemsW[6] = "";
            // The entered center distance change is echoed with plain ToString.
            mDesignItemsW[7] = mDeltaA.ToString();
            mDesignItemsW[8] = m_A.ToString(mValueFormat);
            // The design working angle is shown in degrees.
            mDesignItemsW[9] = m_Alphawt.ToString(mValueFormat);
            mDesignItemsW[10] = "";
            mDesignItemsW[11] = "";
            // Design working depth and contact ratios fill rows 12 to 14.
            mDesignItemsW[12] = m_Hw.ToString(mValueFormat);
            mDesignItemsW[13] = m_Epsia.ToString(mValueFormat);
            mDesignItemsW[14] = m_Epsic.ToString(mValueFormat);
            // The circumferential and normal backlash values from De_J fill rows 15 and 16.
            mDesignItemsW[15] = mJt.ToString(mValueFormat);
            mDesignItemsW[16] = mJn.ToString(mValueFormat);
            // Row 17 is blank because the angular backlash is shown per gear.
            mDesignItemsW[17] = "";
            mDesignItemsW[18] = mJr.ToString(mValueFormat);
        }
        //出力値を作成するメソッド8
        //強度検討の記入, 2021/7/16
        protected override void makeDriveItems1()
        {
            //運転条件及び強度検討, 2021/3/29
            mDriveItems1 = new string[mItemNames4.GetLength(0)];
            // Sized from the 15-row drive table. Row 0 shows the entered input speed.
            mDriveItems1[0] = mN1.ToString(mValueFormat);
            mDriveItems1[1] = "";
            mDriveItems1[2] = "";
            mDriveItems1[3] = ""; 
            mDriveItems1[4] = "";  
            mDriveItems1[5] = "";
            mDriveItems1[6] = "";
            // The driving torque is shown in row 7. Rows 1 to 6 and 8 to 10 are pair values shown
            // in makeDriveItemsW.
            mDriveItems1[7] = mT1.ToString(mValueFormat);
            mDriveItems1[8] = "";
            mDriveItems1[9] = "";
            mDriveItems1[10] = "";
            // Strength rows 11, 13 and 14 are filled for gear 1 only in mode 2, the mode in which
            // functionCalculate4 evaluated gear 1.
            if (mInternalNumber == 2)
            {
                //-内歯車歯車対ではない場合-
                mDriveItems1[11] = mSigmaf1.ToString(mValueFormat);
                mDriveItems1[12] = mMate1;
                // An empty material name is replaced by a full-width space, so the cell text is
                // never the empty string.
                if (mMate1 == "")
                {
                    mDriveItems1[12] = "　";  //全角空白
                }
                mDriveItems1[13] = mSigmafp1.ToString(mValueFormat);
                // The safety factor is shown next to the stress and the allowable value from the
                // same GCalcuStrength run.
                mDriveItems1[14] = mSF1.ToString(mValueFormat);
            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            else if (mInternalNumber == 1)
            {
                // In mode 1 gear 1 was not evaluated, so stress, allowable stress and safety
                // factor show dashes while the material name is still shown.
                mDriveItems1[11] = "―";
                mDriveItems1[12] = mMate1;
                if (mMate1 == "")
                {
                    mDriveItems1[12] = "　";  //全角空白
                }
                mDriveItems1[13] = "―";
                mDriveItems1[14] = "―";
            }
        }
        //外歯内歯対の要素, 2021/4/7
        protected override void makeDriveItems2()
        {
            //運転条件及び強度検討, 2021/3/29
            mDriveItems2 = new string[mItemNames4.GetLength(0)];
            // Row 0 shows the output speed from Dr_N, and row 7 below shows the output torque from
            // Dr_T.
            mDriveItems2[0] = mN2.ToString(mValueFormat);
            mDriveItems2[1] = "";
            mDriveItems2[2] = "";
            mDriveItems2[3] = "";
            mDriveItems2[4] = "";
            mDriveItems2[5] = "";
            mDriveItems2[6] = "";
            mDriveItems2[7] = mT2.ToString(mValueFormat);
            mDriveItems2[8] = "";
            mDriveItems2[9] = "";
            mDriveItems2[10] = "";
            // The gear-2 strength rows mirror gear 1: dashes in mode 2 and values in mode 1.
            if (mInternalNumber == 2)
            {
                //-内歯車歯車対ではない場合-
                mDriveItems2[11] = "―";
                mDriveItems2[12] = mMate2;
                if (mMate2 == "")
                {
                    mDriveItems2[12] = "　";  //全角空白
                }
                mDriveItems2[13] = "―";
                mDriveItems2[14] = "―";

            }
            //小歯車が内歯車の場合歯厚，歯たけをサブルーチンで求める
            else if (mInternalNumber == 1)
            {
                // In mode 1 the stress, allowable stress and safety factor of gear 2 come from its
                // GCalcuStrength run.
                mDriveItems2[11] = mSigmaf2.ToString(mValueFormat);
                mDriveItems2[12] = mMate2;
                if (mMate2 == "")
                {
                    mDriveItems2[12] = "　";  //全角空白
                }
                mDriveItems2[13] = mSigmafp2.ToString(mValueFormat);
                mDriveItems2[14] = mSF2.ToString(mValueFormat);
            }
        }
        //出力値を作成するメソッド10
        protected override void makeDriveItemsW()
        {
            //運転条件及び強度検討, 2021/3/29
            mDriveItemsW = new string[mItemNames4.GetLength(0)];
            // The pair array holds speed-independent mesh values. Row 0, speed, is per gear, so it
            // stays blank.
            mDriveItemsW[0] = "";
            // The pitch line speed is taken from the input speed and the design pitch diameter.
            mDriveItemsW[1] = mVw.ToString(mValueFormat);
            // Friction coefficient and shaft diameter are inputs, echoed with plain ToString.
            mDriveItemsW[2] = mMu.ToString();
            mDriveItemsW[3] = mDshaft.ToString();
            // Rows 4 to 6 show the mesh, shaft and total efficiency from Dr_Effi.
            mDriveItemsW[4] = mEffiw.ToString(mValueFormat);
            mDriveItemsW[5] = mEffiShaft.ToString(mValueFormat);
            mDriveItemsW[6] = mEffiTotal.ToString(mValueFormat);
            mDriveItemsW[7] = "";
            // Rows 8 to 10 show the tangential, axial and radial forces from Dr_F.
            mDriveItemsW[8] = mFwt.ToString(mValueFormat);
            mDriveItemsW[9] = mFwx.ToString(mValueFormat);
            mDriveItemsW[10] = mFwr.ToString(mValueFormat);
            // Rows 11 to 14, strength and material, are per gear, so they stay blank here.
            mDriveItemsW[11] = "";
            mDriveItemsW[12] = "";
            mDriveItemsW[13] = "";
            mDriveItemsW[14] = "";
        }
        //DXFファイルの作成
        protected override string functionMakeDxfFile(ref DxfFile dxf)
        {
            //戻り値
            string rtnStr = "";

            //戻り値
            return rtnStr;
        }

        #endregion 出力値を作成するメソッド

       #endregion メソッド

    }

}
