/*
 * Internal-gear counterparts of the helical pair formulas, with signs reversed against the
 * external versions: the addendum is subtracted, the root depth added, and center distance and
 * mesh diameters are based on the tooth-count difference. The shared static field mInternalNumber
 * chooses which gear is internal. Value 1 swaps the roles in the angle, center distance, diameter,
 * clearance, working depth, contact ratio, operating angle and efficiency formulas, so that gear 1
 * is taken as internal. checkInterfere instead keeps the argument order only for 2 and swaps
 * otherwise. The field starts at 0, and every result depends on its value at call time.
 */
namespace GearsTrain
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    ///  計算の基本クラス
    /// </summary>
    static class GCalcuInternalHeli
    {
        /// <summary>
        ///  歯数等を再計算するとき歯数に従い変更する
        ///  内歯車１（１）か内歯車２（２）
        /// </summary>
        internal static int mInternalNumber = 0;

        /// <summary>
        /// 内歯車の歯厚(Sn)
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <param name="alphan">直角圧力係数</param>
        /// <param name="pn">直角ピッチ</param>
        /// <returns>歯厚</returns>
        internal static double Ba_Sn(double mn, double xn, double alphan, double pn)
        {
            // Takes the normal pitch pn minus the external-gear tooth thickness of
            // GCalcuHelical.Ba_Sn; e.g. mn 2, xn 0, pn 2π ≈ 6.283 gives 6.283 − 3.142 ≈ 3.142.
            double sn;
            sn = pn - mn * (Math.PI * 0.5 + 2 * xn * Math.Tan(alphan));
            return sn;
        }

        /// <summary>
        /// 内歯車の歯たけ
        /// </summary>
        /// <param name="hac">頭高さ係数</param>
        /// <param name="hfc">歯末のたけ</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <param name="mn">歯直角モジュール</param>
        /// <returns>歯丈</returns>
        /// <returns>a_de</returns>
        /// <returns>tDepth</returns>
        /// <returns>tDepth0</returns>
        internal static void Ba_TDepth(double hac, double hfc, double xn, double mn, ref double[] td)
        {
            // 歯丈
            double tDepth;
            // 歯丈
            double tDepth0;
            // 歯丈
            double a_de;

            // 歯丈
            tDepth = (hac + hfc) * mn;
            // 歯丈
            tDepth0 = (hac - xn) * mn;
            // 歯丈
            a_de = tDepth - tDepth0;

            // Same slot layout as the external version, so td needs at least three entries. The
            // shift is subtracted in slot 1; e.g. hac 1, hfc 1.25, xn 0.2, mn 2 gives 4.5, 1.6 and
            // 2.9.
            td[0] = tDepth;
            td[1] = tDepth0;
            td[2] = a_de;
        }

        /// <summary>
        /// 歯先円直径
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="h">歯丈</param>
        /// <returns>歯先円直径</returns>
        internal static double Ba_Da(double d, double ha)
        {
            double da;
            // The tip circle lies inside the reference circle, so twice ha is subtracted; e.g. d
            // 100, ha 1.6 gives 96.8.
            da = d - 2 * ha;
            return da;
        }

        /// <summary>
        /// 歯底円直径
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="h">歯底円直径</param>
        /// <returns>歯先円直径</returns>
        internal static double Ba_Df(double da, double h)
        {
            double df;
            // The root lies outside the tip, so 2h is added; e.g. da 96.8, h 4.5 gives 105.8.
            df = da + 2 * h;
            return df;
        }

        /// <summary>
        /// 歯先正面圧力係数【rad】
        ///  《参考：歯車ハンドブックｐ５２０（２》
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="da">歯先円直径</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="beta">正面歯形角</param>
        /// <param name="pz">正面歯形角</param>
        /// <param name="st">正面歯形角</param>
        /// <returns>歯先正面圧力係数</returns>
        internal static double Ba_San(double d, double da, double alphat, double beta, double pz, double st, int z, double pt)
        {
            // はすばねじれ角（rad）
            double betado;

            // betado is the helix angle at the tip diameter, from tan = π·da/pz. Zero beta is
            // handled separately because GCalcuHelical.Ba_Pz returns a lead of 0 there.
            if (beta != 0.0)
            {
                betado = Math.Atan(Math.PI * da / pz);
            }
            else
            {
                betado = 0.0;
            }

            double alphato = 0.0;
            double gk = 0.0;
            double dc = d * Math.Cos(alphat);
            double gmN = 0.0;
            // When da reaches the base circle dc, the tip pressure angle exists. gk is then the
            // circular pitch at da, and the subtracted term is the external thickness formula
            // applied to the space pt − st. Otherwise Acos would receive a value above 1, so the
            // land is evaluated on dc instead.
            if (da >= dc) {
                alphato = Math.Acos(d / da * Math.Cos(alphat));
                gk = da * Math.PI / z;
                gmN = (gk - da * ((pt - st) / d + GCalcu.calcuInvolute(alphat) - GCalcu.calcuInvolute(alphato))) * Math.Cos(betado);
            } else {
                alphato = Math.Acos(d / dc * Math.Cos(alphat));
                gk = dc * Math.PI / z;
                double knrg = gk - dc * ((pt - st) / d + GCalcu.calcuInvolute(alphat) - GCalcu.calcuInvolute(alphato));
                // Turns the length on dc into an angle (2·knrg/dc); the next line maps it back
                // onto da, which amounts to knrg·da/dc.
                double knrgz = knrg / (dc * Math.PI) * Math.PI * 2;
                gmN = da * Math.PI * (knrgz / (2 * Math.PI)) * Math.Cos(betado);
            }

            return gmN;
        }

        /// <summary>
        /// 正面かみ合い角
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="z1">歯数1</param>
        /// <param name="z2">歯数2</param>
        /// <param name="xt1">xt1</param>
        /// <param name="xt2">xt2</param>
        /// <returns>正面かみ合い角</returns>
        internal static double Ba_Alphawt(double alphat, double z1, double z2, double xt1, double xt2)
        {
            // 外歯車が基準
            double gmA = 2.0 * Math.Tan(alphat) * ((xt2 - xt1) / (z2 - z1)) + GCalcu.calcuInvolute(alphat);
            // Both branches give inv αwt = 2·tan αt·Δxt/Δz + inv αt, with differences taken
            // internal minus external. E.g. xt1 0, xt2 0.5, z1 20, z2 60 and αt 20° give
            // 2·0.364·0.0125 + 0.0149 ≈ 0.0240, whose inverse is ≈ 23.3°. Equal tooth counts make
            // the divisor zero.
            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                gmA = 2.0 * Math.Tan(alphat) * ((xt1 - xt2) / (z1 - z2)) + GCalcu.calcuInvolute(alphat);
            }

            double alphawt;
            // A failure to converge in calcuArcInvolute throws an exception, which propagates to
            // the caller.
            alphawt = GCalcu.calcuArcInvolute(gmA);
            return alphawt;
        }

        /// <summary>
        /// 正面中心距離
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="mt">正面モジュール</param>
        /// <param name="z1">歯数</param>
        /// <param name="z2">歯数</param>
        /// <param name="beta">ねじれ角</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="alphawt">中心距離修正係数</param>
        /// <returns>正面中心距離(mm)</returns>
        internal static void Ba_A(double mt, double z1, double z2, double beta, double alphat, double alphawt, ref double[] ya)
        {
            // 正面中心距離修正係数
            double a_de;
            // a_de = (Δz/2)(cos αt / cos αwt − 1) and a = mt(Δz/2 + a_de). Continuing the example
            // with mt 2: 0.9397/0.9184 ≈ 1.0231, so a_de ≈ 20·0.0231 ≈ 0.463 and a ≈ 40.93. ya
            // needs two slots.
            double a;
            // 外歯車が基準
            a_de = (z2 - z1) / 2 * (Math.Cos(alphat) / Math.Cos(alphawt) - 1);
            a = mt * ((z2 - z1) / 2 + a_de);
            // Negates Δz so that gear 1 is the internal one; a positive result then needs z1 > z2.
            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                a_de = (z1 - z2) / 2 * (Math.Cos(alphat) / Math.Cos(alphawt) - 1);
                a = mt * ((z1 - z2) / 2 + a_de);
            }
            ya[0] = a_de;
            ya[1] = a;
        }

        /// <summary>
        /// 噛み合い基準円直径(軸間距離の方程式から導かれた有効噛み合い歯数比
        ///  《参考：はすば歯車ｐ５６４得益》
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="z1">歯数</param>
        /// <param name="z2">歯数</param>
        /// <returns>噛み合い基準円直径</returns>
        internal static void Ba_Dw(double a, double z1, double z2, ref double[] dw)
        {
            // 噛み合い基準円直径
            double _dw1;
            // Each operating diameter is 2a·z/Δz, so the two always differ by exactly 2a; a 40.93,
            // z1 20 and z2 60 give 40.93 and 122.79.
            _dw1 = 2.0 * a * (z1 / (z2 - z1));

            double _dw2;
            _dw2 = 2.0 * a * (z2 / (z2 - z1));

            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                _dw1 = 2.0 * a * (z1 / (z1 - z2));
                _dw2 = 2.0 * a * (z2 / (z1 - z2));
            }

            dw[0] = _dw1;
            dw[1] = _dw2;
        }

        /// <summary>
        /// クリアランス
        ///  《参考：はすば歯車ｐ９９》
        /// </summary>
        internal static void Ba_C(double a, double da1, double da2, double df1, double df2, ref double[] c)
        {
            // c1 is the internal root radius minus the distance from the internal center to the
            // external tip. c2 is the internal tip radius minus the distance to the external root.
            // E.g. df2 130, da1 44 and a 40.93 give c1 = 43 − 40.93 = 2.07.
            double c1;
            c1 = ((df2 - da1) / 2) - a;
            double c2;
            c2 = ((da2 - df1) / 2) - a;

            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                c1 = ((da1 - df2) / 2) - a;
                c2 = ((df1 - da2) / 2) - a;
            }

            c[0] = c1;
            c[1] = c2;
        }

        /// <summary>
        /// カット歯たけ
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="da1">駆動噛み合い歯先円直径</param>
        /// <param name="da2">被動噛み合い歯先円直径</param>
        /// <returns>カット歯たけ</returns>
        internal static double Ba_Hw(double a, double da1, double da2)
        {
            // 外歯車が基準
            double hw;
            // External tip radius minus the distance from the external center to the internal tip
            // circle; e.g. da1 44, da2 116 and a 40.93 give 22 − 17.07 = 4.93.
            hw = (da1 / 2.0) - (da2 / 2.0 - a);

            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                hw = (da2 / 2.0) - (da1 / 2.0 - a);
            }


            return hw;
        }

        /// <summary>
        /// 正面正面かみ合い率
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="da1">歯先円直径1</param>
        /// <param name="db1">基礎円直径1</param>
        /// <param name="da2">歯先円直径2</param>
        /// <param name="db2">基礎円直径2</param>
        /// <param name="a">中心距離</param>
        /// <param name="alphawt">正面噛み合い角</param>
        /// <param name="mt">正面モジュール</param>
        /// <param name="alphat">正面噛み合い率</param>
        /// <returns>正面正面かみ合い率</returns>
        internal static double Ba_Epsia(double da1, double db1, double da2, double db2, double a, double alphawt, double mt, double alphat)
        {
            // 外歯車が基準
            double epsia;
            // The external tip path is taken minus the internal one, plus a·sin αwt, over the base
            // pitch π·mt·cos αt. A tip diameter below its base diameter makes Sqrt return NaN.
            epsia = (Math.Sqrt(Math.Pow(da1 / 2.0, 2.0) - Math.Pow(db1 / 2.0, 2.0)) - Math.Sqrt(Math.Pow(da2 / 2.0, 2.0) - Math.Pow(db2 / 2.0, 2.0)) + a * (Math.Sin(alphawt))) / (Math.PI * mt * Math.Cos(alphat));

            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                epsia = (Math.Sqrt(Math.Pow(da2 / 2.0, 2.0) - Math.Pow(db2 / 2.0, 2.0)) - Math.Sqrt(Math.Pow(da1 / 2.0, 2.0) - Math.Pow(db1 / 2.0, 2.0)) + a * (Math.Sin(alphawt))) / (Math.PI * mt * Math.Cos(alphat));
            }

            return epsia;
        }

        /// <summary>
        /// 限界ピン直径
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="zv">歯数</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <returns>限界ピン直径</returns>
        internal static double Ba_Dp(double mn, double alphan, double zv, double xn)
        {
            // δ is NaN when zv·cos αn exceeds zv + 2xn in magnitude, as with a strongly negative
            // xn.
            double delta_alphan;
            delta_alphan = Math.Acos(zv * Math.Cos(alphan) / (zv + 2 * xn));
            double pin_a;
            // Compared with the external Ba_Dp, the half-space term π/(2zv) and the final involute
            // sum are negated.
            pin_a = -Math.PI / (2 * zv) - GCalcu.calcuInvolute(alphan) - 2 * xn * Math.Tan(alphan) / zv;
            double K1;
            K1 = Math.Tan(delta_alphan) + pin_a;
            double Dp;
            Dp = mn * zv * Math.Cos(alphan) * (-GCalcu.calcuInvolute(K1) - (pin_a));
            return Dp;
        }

        /// <summary>
        /// 干渉
        ///   《はすば歯車ｐ１３７》
        /// </summary>
        /// <param name="z1">歯数1</param>
        /// <param name="z2">歯数2</param>
        /// <param name="a">中心距離</param>
        /// <param name="da1">噛み合い歯先円直径</param>
        /// <param name="da2">噛み合い歯先円直径</param>
        /// <param name="db1">噛み合う歯車の基礎円直径</param>
        /// <param name="db2">噛み合う歯車の基礎円直径</param>
        /// <param name="alphawt">作動時の正面圧力角</param>
        /// <param name="msg">メッセージ</param>
        internal static void checkInterfere(int z1, int z2, double da1, double da2, double db1, double db2, double a, double alphawt, ref string msg)
        {
            // After the branch below, index 1 is the external gear and index 2 the internal one,
            // as the messages and the notes on alpha1 and alpha2 assume.
            int z_1 = 0;
            int z_2 = 0;
            double da_1 = 0;
            double da_2 = 0;
            double db_1 = 0;
            double db_2 = 0;

            // Only 2 keeps the order; 0 and 1 both swap, so with 1 the passed gear 1 is treated as
            // internal.
            if (mInternalNumber == 2)
            {
                z_1 = z1;
                z_2 = z2;
                da_1 = da1;
                da_2 = da2;
                db_1 = db1;
                db_2 = db2;
            }
            else
            {
                z_1 = z2;
                z_2 = z1;
                da_1 = da2;
                da_2 = da1;
                db_1 = db2;
                db_2 = db1;
            }

            double a_de = 0;
            double a_de1 = 0;

            // When a tip circle lies inside its base circle, Acos gives NaN. For the internal gear
            // that case is reported just below, but the checks continue. Comparisons with NaN are
            // false, so the later checks that use alpha2 add no message.
            double alpha1 = Math.Acos(db_1 / da_1);            // 外歯車
            double alpha2 = Math.Acos(db_2 / da_2);            // 内歯車

            if (da_2 < db_2)
            {
                msg = msg + "内歯車の歯先円が基礎円より小さいです。" + System.Environment.NewLine;
            }

            // 内歯車に対して外歯車の歯数比
            a_de = (double)z_1 / z_2;
            // Interference is flagged when z_1/z_2 is below 1 − tan α_a2 / tan αwt. E.g. 20/60 ≈
            // 0.333 against tan α_a2 0.25 and tan αwt 0.43 gives 1 − 0.581 = 0.419, so a message
            // is added.
            a_de1 = 1 - Math.Tan(alpha2) / Math.Tan(alphawt);
            if (a_de < a_de1)
            {
                msg = msg + "インボリュート干渉があります。" + System.Environment.NewLine;
            }

            // Both Acos terms come from the triangle with sides a, da_1/2 and da_2/2. The first is
            // the supplement of the angle at the external center and is shifted by involute terms
            // and the tooth ratio before the comparison. The second is the angle at the internal
            // center. If the circles form no triangle, Acos returns NaN and no message is added.
            a_de = Math.Acos((Math.Pow(da_2 / 2, 2) - Math.Pow(da_1 / 2.0, 2) - Math.Pow(a, 2)) / (2 * a * (da_1 / 2.0))) + GCalcu.calcuInvolute(alpha1) - GCalcu.calcuInvolute(alphawt);
            a_de1 = Math.Acos((Math.Pow(a, 2) + Math.Pow(da_2 / 2, 2) - Math.Pow(da_1 / 2, 2)) / (2 * a * (da_2 / 2)));

            a_de = a_de * z_1 / z_2 + GCalcu.calcuInvolute(alphawt) - GCalcu.calcuInvolute(alpha2);

            if (a_de < a_de1)
            {
                msg = msg + "トロコイド干渉があります。" + System.Environment.NewLine;
            }

            // Asin of square-root ratios built from the tip pressure angles and the tooth ratio. A
            // negative radicand or a value above 1 gives NaN, which skips the message; equal tooth
            // counts divide by zero.
            a_de = Math.Asin(Math.Sqrt((1 - Math.Pow(Math.Cos(alpha1) / Math.Cos(alpha2), 2)) / (1 - Math.Pow((double)z_1 / z_2, 2))));
            a_de1 = Math.Asin(Math.Sqrt((Math.Pow(Math.Cos(alpha2) / Math.Cos(alpha1), 2) - 1) / (Math.Pow((double)z_2 / z_1, 2) - 1)));

            a_de = a_de + GCalcu.calcuInvolute(alpha1) - GCalcu.calcuInvolute(alphawt);
            // a_de1 is scaled by z_2/z_1, and trimming is reported when the external-side angle is
            // the smaller one.
            a_de1 = (double)z_2 / z_1 * (a_de1 + GCalcu.calcuInvolute(alpha2) - GCalcu.calcuInvolute(alphawt));
            if (a_de < a_de1)
            {
                msg = msg + "トリミング（逃げ干渉）があります。" + System.Environment.NewLine;
            }
        }

        /// <summary>
        /// 歯厚測定用２ピン
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="mt">正面モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="xn">法線転位</param>
        /// <param name="z">歯数</param>
        /// <param name="dp">ピン直径</param>
        /// <returns></returns>
        internal static double Th_Dm(double mn, double mt, double alphan, double alphat, double xn, double z, double dp)
        {
            // 《参考：歯車ハンドブックｐ５３３》
            double gmA;
            // Like the external Th_Dm, but the pin term is subtracted from the space relation. The
            // result is the pin-center circle diameter minus dp, because the pins sit inside an
            // internal gear.
            gmA = GCalcu.calcuArcInvolute(Math.PI / (2 * z) + GCalcu.calcuInvolute(alphat) - dp / (z * mn * Math.Cos(alphan)) + 2 * xn * Math.Tan(alphan) / z);
            double Dm;
            // z is a double, so only whole even values take this branch. Odd counts put the pins
            // half a pitch off opposite, scaling by cos(90°/z); z 61 gives cos 1.475° ≈ 0.99967.
            if (z % 2 == 0.0)
            {
                Dm = z * mt * Math.Cos(alphat) / Math.Cos(gmA) - dp;
            }
            else
            {
                Dm = z * mt * Math.Cos(alphat) / Math.Cos(gmA) * Math.Cos(90.0 / z * GCalcu.toRad) - dp;
            }
            return Dm;
        }

        /// <summary>
        /// 歯厚デルタ補正後の法線歯厚
        ///  《参考：はすば歯車ｐ１４９（３．３ ピッチ円の決定４式）》
        /// </summary>
        /// <param name="alphan">ラックの歯形角誤差による歯形位置のズレ量(mm)</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="w">ラック歯数</param>
        /// <param name="delta">歯厚デルタ補正後の正面歯厚</param>
        /// <returns>歯厚デルタ補正後の法線歯厚</returns>
        internal static double De_W(double alphan, double beta, double w, double delta)
        {
            double _W;
            // The sign is reversed from the external De_W, so a positive delta shortens the span
            // by delta·cos αn·cos β.
            _W = w - delta * Math.Cos(alphan) * Math.Cos(beta);
            return _W;
        }

        /// <summary>
        /// 歯厚デルタ補正後の２ピン寸法
        ///  《参考：歯車ハンドブックｐ５３７》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="xn">法線転位</param>
        /// <param name="z">歯数</param>
        /// <param name="dp">歯車に接触するピン直径</param>
        /// <param name="dm">歯厚デルタ補正後の２ピン寸法</param>
        /// <param name="delta">歯厚デルタ補正後の２ピン寸法</param>
        /// <returns>判定</returns>
        internal static double De_Dm(double mn, double alphan, double alphat, double xn, double z, double dp, double dm, double delta)
        {
            double gmA;
            gmA = GCalcu.calcuArcInvolute(Math.PI / (2 * z) + GCalcu.calcuInvolute(alphat) - dp / (z * mn * Math.Cos(alphan)) + 2 * xn * Math.Tan(alphan) / z);
            double _Dm;

            // Same even/odd placement as Th_Dm. The correction delta·cos αn / sin γ is subtracted,
            // and it grows without bound as sin γ nears zero.
            if (z % 2 == 0.0)
            {
                _Dm = dm - Math.Cos(alphan) / Math.Sin(gmA) * delta;
            }
            else
            {
                _Dm = dm - Math.Cos(alphan) / Math.Sin(gmA) * Math.Cos(90.0 / z * GCalcu.toRad) * delta;
            }

            return _Dm;
        }

        /// <summary>
        /// 中心距離デルタ補正後の正面かみ合い角
        ///  《参考：はすば歯車ｐ９６（３．３ ピッチ円の決定２式）》
        /// </summary>
        /// <param name="_a">歯厚デルタ補正後の法線歯厚</param>
        /// <param name="db1">既定値</param>
        /// <param name="db2">既定値</param>
        /// <returns></returns>
        internal static double De_Alphawt(double _a, double db1, double db2)
        {
            // cos αwt = (db_internal − db_external)/(2a); db 37.59 and 112.76 with a 40.93 give
            // acos(0.9183) ≈ 23.3°. A reversed order makes the angle obtuse, and a difference over
            // 2a gives NaN.
            double _alphawt = Math.Acos((db2 - db1) / (2 * _a));
            if (mInternalNumber == 1)
            {
                _alphawt = Math.Acos((db1 - db2) / (2 * _a));
            }
            return _alphawt;
        }

        /// <summary>
        /// 中心距離デルタ補正後の軸直角円弧歯厚
        /// </summary>
        /// <param name="mt">正面モジュール</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="_alphawt">歯厚デルタ補正後の法線歯厚</param>
        /// <param name="d">順</param>
        /// <param name="_dw">歯車が噛み合う基準円直径</param>
        /// <param name="st">法線円弧歯車</param>
        /// <returns></returns>
        internal static double De_Swt(double mt, double alphat, double _alphawt, double d, double _dw, double st)
        {
            // Uses the space width π·mt − st where the external formula has st; e.g. mt 2 and st
            // 3.14 give ≈ 3.14.
            double _swt = _dw * ((Math.PI * mt - st) / d + GCalcu.calcuInvolute(alphat) - GCalcu.calcuInvolute(_alphawt));
            return _swt;
        }

        /// <summary>
        /// バックラッシュ
        /// </summary>
        /// <param name="deltaSwt1">噛み合い円周上の歯厚の減少量（減を－）</param>
        /// <param name="deltaSwt2">噛み合い円周上の歯厚の減少量（減を－）</param>
        /// <param name="deltaA">正面軸間距離の増減量</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="_alphawt">作動時の正面圧力角</param>
        /// <param name="_dw1">作動時の噛み合い基準円直径</param>
        /// <param name="_dw2">作動時の噛み合い基準円直径</param>
        /// <param name="_c1">歯車１のクリアランス</param>
        /// <param name="_c2">歯車２のクリアランス</param>
        internal static void De_J(double deltaSwt1, double deltaSwt2, double deltaA, double beta, double _alphawt, double _dw1, double _dw2, double _c1, double _c2, ref double[] j)
        {
            // ラインアクションアングル
            double gmA;
            // Follows the same sequence as GCalcuHelical.De_J, except that deltaA enters with its
            // sign reversed below. With β 0, gmA equals _alphawt.
            gmA = Math.Atan(Math.Tan(_alphawt) * Math.Cos(beta));

            // deltaSwtの合計
            double deltaSwt;
            // Reductions are passed as negative values, so this sum is positive; e.g. −0.05 and
            // −0.03 give 0.08.
            deltaSwt = (-deltaSwt1) + (-deltaSwt2);

            // 要素はラインアクションの値
            double deltaSwtLa;
            deltaSwtLa = deltaSwt * Math.Cos(gmA) * Math.Cos(beta);

            // 一件目の記述の値を回転角度に変更
            double deltaSwtAngle1;
            // A zero operating angle makes sin gmA zero and this quotient infinite.
            deltaSwtAngle1 = deltaSwtLa / (2 * Math.Sin(gmA));

            // 要素はラインアクションの値
            double deltaAla;
            deltaAla = -deltaA;

            // 要素はラインアクションの値
            double deltaAngle;
            deltaAngle = 2 * Math.Sin(gmA) * deltaAla;
            double deltaAngle1;
            deltaAngle1 = deltaAngle / (Math.Cos(gmA) * Math.Cos(beta));

            // ラインアクションで加算する
            // J[0]  「1項式」
            double deltaSwtAngle;
            deltaSwtAngle = deltaSwt + deltaAngle1;
            // J[1]  「1項式」
            double deltaSwtLaAngle;
            deltaSwtLaAngle = deltaSwtLa + deltaAngle;

            // 円周ベースで長さに変更
            double deltaL1;
            // Each equals 2·deltaSwtAngle/_dw, the same arc length as an angle on that gear's
            // circle; 0.08 on _dw 40.93 gives ≈ 0.0039 rad.
            deltaL1 = (2.0 * Math.PI * deltaSwtAngle) / (Math.PI * _dw1);
            double deltaL2;
            deltaL2 = (2.0 * Math.PI * deltaSwtAngle) / (Math.PI * _dw2);

            // クリアランス値で調整
            double deltaC;
            // deltaC is capped at the smaller of the two clearances, but it can still be negative.
            deltaC = deltaSwtAngle1 + deltaAla;

            if (deltaC > _c1)
            {
                deltaC = _c1;
            }

            if (deltaC > _c2)
            {
                deltaC = _c2;
            }

            // j needs at least five slots, because the results are returned by index.
            j[0] = deltaSwtAngle;
            j[1] = deltaSwtLaAngle;
            j[2] = deltaL1;
            j[3] = deltaL2;
            j[4] = deltaC;
        }

        /// <summary>
        /// 表面効率(正面効率とも呼ばれている)
        ///  《参考：はすば歯車ｐ２０２式》
        ///  《参考：はすば歯車ｐ２１８式》
        /// </summary>
        /// <param name="mu">潤滑油の動粘度</param>
        /// <param name="zv1">当量平歯車の歯数の駆動</param>
        /// <param name="zv2">当量平歯車の歯数の被動</param>
        /// <param name="tIn">トルク</param>
        /// <param name="ds">かみ合い半径</param>
        /// <param name="fwx">fwx</param>
        /// <returns></returns>
        internal static void Dr_Effi(double mu, double zv1, double zv2, double tIn, double ds, double fwx, double fwr, ref double[] effi)
        {
            // 外歯車が基準
            double e1;
            // Uses the difference of the reciprocal tooth counts where the external version uses
            // their sum. E.g. mu 0.05, zv1 20 and zv2 60 give 1 − 0.115·0.0333 ≈ 0.9962.
            e1 = 1.0 - 2.3 * mu * ((1.0 / zv1) - (1.0 / zv2));
            if (mInternalNumber == 1)
            {
                // 内歯車が基準
                e1 = 1.0 - 2.3 * mu * ((1.0 / zv2) - (1.0 / zv1));
            }

            double ftv1;
            ftv1 = mu * fwx * (ds / 2.0) * e1;
            double ftv2;
            ftv2 = mu * fwr * (ds / 2.0) * e1;
            double ftv;
            ftv = (ftv1 + ftv2) * 2;
            double e2;
            // e2 is the share of tIn left after the friction torque ftv; a tIn of zero divides by
            // zero. The product e1·e2 goes into effi[2].
            e2 = (tIn - ftv) / tIn;
            double e;
            e = e1 * e2;
            effi[0] = e1;
            effi[1] = e2;
            effi[2] = e;
        }
    }
}
