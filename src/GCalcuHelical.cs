namespace GearsTrain
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// はすば歯車計算クラス
    /// </summary>
    static class GCalcuHelical
    {
        /// <summary>
        /// Converts normal values to the transverse plane. beta and alphan are radians, and tr
        /// needs four slots: mt, alphat, xt1, xt2. E.g. mn 2 at 60° gives mt 4, and each xt is half
        /// of its xn.
        /// </summary>
        internal static void Ba_Transverse(double mn, double alphan, double xn1, double xn2, double beta, ref double[] tr)
        {
            // 定数
            double mt;           // 正面モジュール
            double alphat;       // 正面歯形角
            double xt1;          // 正面基本ラック心下の方法歯先の半径方向距離(駆動)
            double xt2;          // 正面基本ラック心下の方法歯先の半径方向距離(被動)

            // 正面モジュール
            mt = mn / Math.Cos(beta);
            // 正面歯形角
            alphat = Math.Atan(Math.Tan(alphan) / Math.Cos(beta));
            // 正面基本ラック心下の方法歯先の半径方向距離1
            xt1 = xn1 * Math.Cos(beta);
            // 正面基本ラック心下の方法歯先の半径方向距離2
            xt2 = xn2 * Math.Cos(beta);

            tr[0] = mt;
            tr[1] = alphat;
            tr[2] = xt1;
            tr[3] = xt2;
        }

        /// <summary>
        /// 歯数 zv
        ///  《参考：はすば歯車ｐ１２、３６》
        /// </summary>
        /// <param name="z">歯数</param>
        /// <param name="beta">ねじれ角</param>
        /// <returns></returns>
        internal static double Ba_Zv(int z, double beta)
        {
            double zv;
            // Grows quickly with beta, e.g. z 20 at 60° (cos 0.5) gives 160.
            zv = z / Math.Pow(Math.Cos(beta), 3);
            return zv;
        }

        /// <summary>
        /// はすば基準ラック工具のq値。（基準ラック基準面からの歯先の突き出し量係数）
        /// はすば歯車の切下げ回避q値。(xn > xnmin)
        /// 《参考：はすば歯車ｐ１３１》
        /// </summary>
        /// <param name="zv">歯数</param>
        /// <param name="alphan">歯直角ラック歯形</param>
        /// <param name="xn">歯車の切下げ回避q値</param>
        /// <param name="num">駆動なら1、被動なら2</param>
        /// <param name="msg">メッセージ</param>
        /// <returns>xnmin</returns>
        internal static double Ba_XnMin(double zv, double alphan, double xn, int num, ref string msg)
        {
            // はすば基準ラック工具のq値。（基準ラック基準面からの歯先の突き出し量係数）
            double xnmin = (1 - zv / 2 * Math.Pow(Math.Sin(alphan), 2));

            // xnmin = 1 − zv/2·sin²αn, e.g. αn 20° (sin² ≈ 0.11698) and zv 20 give about −0.170.
            // The warning is appended, so msg collects every failed check across calls.
            if (xn < xnmin)
            {
                string strDr = "";
                // A num other than 1 or 2 leaves the label empty but still appends the line.
                if (num == 1)
                {
                    strDr = "駆動";
                }
                if (num == 2)
                {
                    strDr = "被動";
                }

                msg = msg + strDr + "歯車の切下げ回避転位係数。(xn" + num + " > " + xnmin.ToString("G5") + ")" + System.Environment.NewLine;
            }
            return xnmin;
        }

        /// <summary>
        /// 有効歯幅
        /// </summary>
        /// <param name="b1">歯幅(駆動)</param>
        /// <param name="b2">歯幅(被動)</param>
        /// <returns>Bw</returns>
        internal static double Ba_Bw(double b1, double b2)
        {
            double bw;
            // On a tie b1 is returned, which equals b2.
            if (b1 <= b2)
            {
                bw = b1;
            }
            else
            {
                bw = b2;
            }
            return bw;
        }

        /// <summary>
        /// 基準円直径 d_
        ///  《参考：はすば歯車ｐ３》
        /// </summary>
        /// <param name="z">歯数</param>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="beta">ねじれ角（度）</param>
        /// <returns>基準円直径</returns>
        internal static double Ba_D(double z, double mn, double beta)
        {
            double d;
            d = z * mn / Math.Cos(beta);
            return d;
        }

        /// <summary>
        /// 基礎円直径
        ///  《参考：はすば歯車ｐ１７》
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="alphat">正面歯形角（度）</param>
        /// <returns>基準円直径</returns>
        internal static double Ba_Db(double d, double alphat)
        {
            double db;
            db = d * Math.Cos(alphat);
            return db;
        }

        /// <summary>
        /// リード
        ///  《参考：はすば歯車ｐ３６》
        /// </summary>
        /// <param name="z">歯数</param>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="beta">ねじれ角（度）</param>
        /// <returns>リード</returns>
        internal static double Ba_Pz(double z, double mn, double beta) {
            double pz;
            // With beta exactly 0 the lead is infinite, so 0 is returned instead of dividing by
            // sin 0. Ba_San tests beta, not pz, before dividing by it.
            if (beta != 0.0) {
                pz = (Math.PI * z * mn / Math.Sin(beta));
            } else {
                pz = 0.0;
            }
            return pz;
        }

        /// <summary>
        /// ピッチ
        ///  《参考：はすば歯車ｐ１７》
        /// </summary>
        /// <param name="m">正面モジュール</param>
        /// <returns>ピッチ</returns>
        internal static double Ba_P(double m)
        {
            double p;
            p = Math.PI * m;
            return p;
        }

        /// <summary>
        /// ピッチ(角度)
        ///  《参考：はすば歯車ｐ１７》
        /// </summary>
        /// <param name="z">歯数</param>
        /// <returns>正面作用角</returns>
        internal static double Ba_PAngt(int z)
        {
            double pAngt;
            // z must be positive; e.g. 36 teeth give 2π/36 ≈ 0.17453 rad (10°).
            pAngt = (2.0 * Math.PI / z);
            return pAngt;
        }

        /// <summary>
        /// 歯車円弧歯厚
        ///  《参考：はすば歯車ｐ６３》
        /// </summary>
        /// <param name="mn">直角モジュール</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <param name="alphan">直角圧力係数</param>
        /// <returns>歯厚</returns>
        internal static double Ba_Sn(double mn, double xn, double alphan)
        {
            double sn;
            // With xn 0 this is half the normal pitch, e.g. mn 2 gives π ≈ 3.1416.
            sn = mn * (Math.PI * 0.5 + 2.0 * xn * Math.Tan(alphan));
            return sn;
        }

        /// <summary>
        /// 正面歯厚
        /// </summary>
        /// <param name="sn">歯直角歯厚</param>
        /// <param name="beta">ねじれ角</param>
        /// <returns>正面歯厚</returns>
        internal static double Ba_St(double sn, double beta)
        {
            double st;
            st = sn / Math.Cos(beta);
            return st;
        }

        /// <summary>
        /// 歯丈
        ///  《参考：はすば歯車ｐ８、３６》
        /// </summary>
        /// <param name="hac">歯先高さ係数</param>
        /// <param name="hfc">歯先高さ係数</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <param name="mn">歯直角モジュール</param>
        /// <returns>歯</returns>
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
            tDepth0 = (hac + xn) * mn;
            // 歯丈
            a_de = tDepth - tDepth0;

            // td needs three slots: whole depth, addendum (hac + xn)·mn, and their difference.
            // E.g. hac 1, hfc 1.25, xn 0.2 and mn 2 give 4.5, 2.4 and 2.1.
            td[0] = tDepth;
            td[1] = tDepth0;
            td[2] = a_de;
        }

        /// <summary>
        /// フランクのお世話R。（AGMAではR = 1.5m）
        ///  《参考：はすば歯車ｐ１０》
        /// </summary>
        /// <param name="rfc">基準ラックの歯元の隅肉半径係数</param>
        /// <param name="mn">歯直角モジュール</param>
        /// <returns>フランクのお世話R</returns>
        internal static double Ba_Rf(double rfc, double mn)
        {
            double R;
            R = rfc * mn;
            return R;
        }

        /// <summary>
        /// 歯先円直径
        ///  《参考：はすば歯車ｐ１８》
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="h">歯丈</param>
        /// <returns>歯先円直径</returns>
        internal static double Ba_Da(double d, double ha)
        {
            double da;
            da = d + 2.0 * ha;
            return da;
        }

        /// <summary>
        /// 歯底円直径
        ///  《参考：はすば歯車ｐ１８》
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="h">歯底円直径</param>
        /// <returns>歯先円直径</returns>
        internal static double Ba_Df(double da, double h)
        {
            double df;
            // Takes the tip diameter and the whole depth, not the reference diameter.
            df = da - 2.0 * h;
            return df;
        }

        /// <summary>
        /// 歯先正面圧力係数【rad】
        ///  《参考：はすば歯車ｐ１７》
        ///  《参考：歯車ハンドブックｐ５２０（２
        /// </summary>
        /// <param name="d">基準円直径</param>
        /// <param name="da">歯先円直径</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="beta">正面歯形角</param>
        /// <param name="pz">正面歯形角</param>
        /// <param name="st">正面歯形角</param>
        /// <returns>歯先正面圧力係数</returns>
        internal static double Ba_San(double d, double da, double alphat, double beta, double pz, double st)
        {
            // 正面圧力角（rad）
            double alphato;
            // はすばねじれ角（rad）
            double betado;
            // 歯先正面圧力係数（歯底円への接触の始まり端位置の円弧距離に相当する歯先円弧）（rad）
            double San;
            // Needs da ≥ d·cos(alphat), the base circle. A smaller tip pushes the argument above 1
            // and Acos returns NaN.
            alphato = Math.Acos(d / da * Math.Cos(alphat));

            if (beta != 0.0) {
                // Helix angle at the tip circle; its cosine turns the transverse tip thickness
                // into the normal one.
                betado = Math.Atan(Math.PI * da / pz);
            } else {
                betado = 0.0;
            }

            // はすば歯車線(04-check-37式)
            San = da * (st / d + GCalcu.calcuInvolute(alphat) - GCalcu.calcuInvolute(alphato)) * Math.Cos(betado);

            return San;
        }

        /// <summary>
        /// 正面かみ合い角
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="alphan">有効ねじれ幅</param>
        /// <param name="alphat">基準円直径(駆動)</param>
        /// <param name="z1">基準円直径(被動)</param>
        /// <param name="z2">ねじれ角</param>
        /// <param name="xn1">xn1</param>
        /// <param name="xn2">xn2</param>
        /// <returns>回転力</returns>
        internal static double Ba_Alphawt(double alphan, double alphat, double z1, double z2, double xn1, double xn2)
        {
            double gmA;
            double alphawt;
            // inv αwt = 2·tan αn·(xn1 + xn2)/(z1 + z2) + inv αt. When xn1 + xn2 is 0, alphat comes
            // back. calcuArcInvolute can throw.
            gmA = 2.0 * Math.Tan(alphan) * ((xn1 + xn2) / (z1 + z2)) + GCalcu.calcuInvolute(alphat);
            alphawt = GCalcu.calcuArcInvolute(gmA);
            return alphawt;
        }

        /// <summary>
        /// 正面中心距離
        ///  《参考：はすば歯車ｐ９４》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="z1">歯数</param>
        /// <param name="z2">歯数</param>
        /// <param name="beta">ねじれ角</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="alphawt">中心距離修正係数</param>
        /// <returns>正面中心距離(mm)</returns>
        internal static void Ba_A(double mn, double z1, double z2, double beta, double alphat, double alphawt, ref double[] ya)
        {
            // 正面中心距離修正係数
            double a_de;
            double a;
            // ya needs two slots: the modification coefficient y, then a. When αwt equals αt, y is
            // 0 and a = mn·(z1 + z2)/(2 cos β); e.g. mn 2 with 20 and 40 teeth at beta 0 gives 60.
            a_de = (z1 + z2) / (2 * Math.Cos(beta)) * (Math.Cos(alphat) / Math.Cos(alphawt) - 1);
            a = mn * ((z1 + z2) / (2 * Math.Cos(beta)) + a_de);
            ya[0] = a_de;
            ya[1] = a;
        }

        /// <summary>
        /// 噛み合い基準円直
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="z">着目している車の歯数</param>
        /// <param name="z_">相手車の歯数</param>
        /// <returns></returns>
        internal static double Ba_Dw(double a, double z, double z_)
        {
            double dw;
            // Splits 2a in the tooth ratio: a 60, z 20 and z_ 40 give 40.
            dw = 2.0 * a * (z / (z + z_));
            return dw;
        }

        /// <summary>
        /// クリアランス
        ///  《参考：はすば歯車ｐ９９》
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="da">噛み合い歯先円直径</param>
        /// <param name="df_">噛み合い歯底円直径</param>
        /// <returns></returns>
        internal static double Ba_C(double a, double da, double df_)
        {
            double c;

            // A positive result is the radial gap between this tip circle and the mating root
            // circle.
            c = a - ((da + df_) / 2);
            return c;
        }

        /// <summary>
        /// カット歯たけ
        ///  《参考：はすば歯車ｐ１０５》
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="da1">駆動噛み合い歯先円直径</param>
        /// <param name="da2">被動噛み合い歯先円直径</param>
        /// <returns>カット歯たけ</returns>
        internal static double Ba_Hw(double a, double da1, double da2)
        {
            double hw;
            // Overlap of the two tip circles, i.e. the working depth.
            hw = ((da1 + da2) / 2) - a;
            return hw;
        }

        /// <summary>
        /// 正面正面かみ合い率
        ///  《参考：歯車ハンドブックｐ５２０》
        ///  《参考：はすば歯車ｐ１０９》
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
            double epsia;
            // Both tips must reach their base circles, or Sqrt returns NaN. The divisor is the
            // transverse base pitch.
            epsia = (Math.Sqrt(Math.Pow(da1 / 2.0, 2.0) - Math.Pow(db1 / 2.0, 2.0)) + Math.Sqrt(Math.Pow(da2 / 2.0, 2.0) - Math.Pow(db2 / 2.0, 2.0)) - a * (Math.Sin(alphawt))) / (Math.PI * mt * Math.Cos(alphat));
            return epsia;
        }

        /// <summary>
        /// 軸方向かみ合い率（軸オーバーラップ）
        ///  《参考：歯車ハンドブックｐ５２０》
        ///  《参考：はすば歯車ｐ１０９》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="beta">ねじれ角（度）</param>
        /// <param name="bw">有効ねじれ幅</param>
        /// <returns>軸方向かみ合い率（軸オーバーラップ）</returns>
        internal static double Ba_Epsib(double mn, double beta, double bw)
        {
            double epsib;
            // This is 0 at beta 0, so a spur pair has only the transverse ratio.
            epsib = (bw * Math.Sin(beta) / (Math.PI * mn));    // 軸方向かみ合い率（軸オーバーラップ）
            return epsib;
        }

        /// <summary>
        /// 相当平歯車の歯数
        ///  《参考：歯車ハンドブックｐ５２０》
        /// </summary>
        /// <param name="alphan">相当平歯車の歯数</param>
        /// <param name="zv">歯数</param>
        /// <param name="z">創成転位係数</param>
        /// <returns></returns>
        internal static double Ba_Zm(double alphan, double beta, double z, double xn)
        {
            double _x;
            // z must be nonzero.
            _x = xn / z;
            double zm;
            // Because 0.5 is added at the end, truncating the result to an integer rounds the span
            // tooth count.
            zm = (z * ((1.0 + (Math.Pow(Math.Sin(beta), 2.0) / (Math.Pow(Math.Cos(beta), 2.0) + Math.Pow(Math.Tan(alphan), 2.0)))) * Math.Sqrt((Math.Pow(Math.Cos(beta), 2.0) + Math.Pow(Math.Tan(alphan), 2.0)) * Math.Pow((1.0 / Math.Cos(beta) + 2.0 * _x), 2.0) - 1.0) - GCalcu.calcuInvolute(Math.Atan(Math.Tan(alphan) / Math.Cos(beta))) - 2.0 * _x * Math.Tan(alphan)) / Math.PI) + 0.5;
            return zm;
        }

        /// <summary>
        /// 限界ピン直径
        ///  《参考：はすば歯車ｐ１０３》
        ///  《参考：歯車ハンドブックｐ５２６》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="zv">歯数</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <returns>限界ピン直径</returns>
        internal static double Ba_Dp(double mn, double alphan, double zv, double xn)
        {
            double delta_alphan;
            // zv·cos αn/(zv + 2xn) must stay within ±1, or Acos returns NaN.
            delta_alphan = Math.Acos(zv * Math.Cos(alphan) / (zv + 2 * xn));
            double pin_a;
            pin_a = Math.PI / (2 * zv) - GCalcu.calcuInvolute(alphan) - 2 * xn * Math.Tan(alphan) / zv;
            double K1;
            K1 = Math.Tan(delta_alphan) + pin_a;
            double Dp;
            Dp = mn * zv * Math.Cos(alphan) * (GCalcu.calcuInvolute(K1) + pin_a);
            return Dp;
        }

        /// <summary>
        /// 歯厚測定用３ピン
        ///  《参考：歯車ハンドブックｐ５３３》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="zv">当量歯数</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="xn">法線転位</param>
        /// <param name="z">歯数</param>
        /// <returns></returns>
        internal static void Th_Sbar(double mn, double alphan, double zv, double xn, double ha, ref double[] hsbar)
        {
            double halfToothAngle;
            // The half tooth angle on the virtual gear, in radians. E.g. zv 20 and xn 0 give π/40
            // ≈ 0.07854.
            halfToothAngle = Math.PI / (2 * zv) + 2 * xn * Math.Tan(alphan) / zv;
            double Hsbarb;
            Hsbarb = zv * mn * (1.0 - Math.Cos(halfToothAngle)) / 2.0 + ha;

            double Hsbara;
            Hsbara = zv * mn * (Math.Sin(halfToothAngle));

            // hsbar needs two slots: the chordal height first, then the chordal thickness.
            hsbar[0] = Hsbarb;
            hsbar[1] = Hsbara;
        }

        /// <summary>
        /// またぎ歯厚用ラック歯数
        ///  《参考：はすば歯車ｐ１６８》
        /// </summary>
        /// <param name="zm">仮想歯車の歯数(またぎ歯厚測定用ラック歯数)</param>
        /// <param name="alphan">法線歯形角</param>
        /// <param name="beta">全歯たけ</param>
        /// <param name="xn">軸方向ラップ寸法</param>
        /// <param name="b">軸方向ラップ寸法</param>
        /// <param name="num">駆動なら1、被動なら2</param>
        /// <returns>ラック歯数</returns>
        internal static double Th_W(double mn, double alphan, double beta, double xn, int z, int zm, double b, int num, ref string msg)
        {
            double alphat;

            // 正面歯形角
            alphat = Math.Atan(Math.Tan(alphan) / Math.Cos(beta));

            // 歯厚
            double w;

            // 歯厚(またぎ歯数の作用線上)
            w = mn * Math.Cos(alphan) * (Math.PI * ((zm) - 0.5) + z * GCalcu.calcuInvolute(alphat)) + 2 * xn * mn * Math.Sin(alphan);

            double limit;
            // Sin(Asin(x)) is x, so the limit is w·sin β·cos αn up to rounding. At beta 0 it is 0
            // and no warning is added.
            limit = w * Math.Sin(Math.Asin(Math.Sin(beta) * Math.Cos(alphan)));

            if (b < limit)
            {
                string strDr = "";
                if (num == 1)
                {
                    strDr = "駆動";
                }
                if (num == 2)
                {
                    strDr = "被動";
                }

                msg = msg + strDr + "歯車のまたぎ歯厚測定必要歯幅。(b" + num + " > " + limit.ToString("G5") + ")" + System.Environment.NewLine;
            }

            return w;
        }

        /// <summary>
        /// ピン寸法（一対一接触）
        ///  《参考：歯車ハンドブックｐ５３５》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="mt">正面モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="alphat">正面圧力角</param>
        /// <param name="xn">基準ラックの転位係数</param>
        /// <param name="z">ピン側歯車の歯数</param>
        /// <param name="dp">歯数</param>
        /// <returns>ピン寸法（一対一接触）</returns>
        internal static double Th_Dm(double mn, double mt, double alphan, double alphat, double xn, double z, double dp)
        {
            double gmA;
            // The argument is the involute of the angle at the pin centre. calcuArcInvolute can
            // throw if it does not settle.
            gmA = GCalcu.calcuArcInvolute(dp / (z * mn * Math.Cos(alphan)) - (Math.PI / (2 * z) - GCalcu.calcuInvolute(alphat)) + 2 * xn * Math.Tan(alphan) / z);
            double Dm;
            // z arrives as a double, and this tests for an even tooth count. On an odd count the
            // pins are not opposite, so the span is scaled by cos(90°/z), e.g. z 21 gives ≈
            // 0.99720.
            if (z % 2 == 0.0)
            {
                Dm = z * mt * Math.Cos(alphat) / Math.Cos(gmA) + dp;
            }
            else
            {
                Dm = z * mt * Math.Cos(alphat) / Math.Cos(gmA) * Math.Cos(90.0 / z * GCalcu.toRad) + dp;
            }

            return Dm;
        }

        /// <summary>
        /// 歯厚デルタ補正後の正面歯厚
        ///  《参考：はすば歯車ｐ１４９》
        /// </summary>
        /// <param name="delta">ラックの歯形角誤差による歯形位置のズレ量(mm)</param>
        /// <param name="st">正面歯厚</param>
        /// <returns>歯厚デルタ補正後の正面歯厚</returns>
        internal static double De_St(double st, double delta)
        {
            double _st;
            // delta is added as given; a negative value thins the tooth.
            _st = st + delta;
            return _st;
        }

        /// <summary>
        /// 歯厚デルタ補正後の歯直角歯厚
        /// </summary>
        /// <param name="_st">歯厚デルタ補正後の正面歯厚</param>
        /// <param name="beta">ねじれ角度</param>
        /// <returns>歯厚デルタ補正後の歯直角歯厚</returns>
        internal static double De_Sn(double _st, double beta)
        {
            double _sn;
            _sn = _st * Math.Cos(beta);
            return _sn;
        }

        /// <summary>
        /// 歯厚デルタ補正後の法線歯厚
        ///  《参考：はすば歯車ｐ１４９》
        /// </summary>
        /// <param name="alphan">ラックの歯形角誤差による歯形位置のズレ量(mm)</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="xn">法線転位</param>
        /// <param name="zv">歯数</param>
        /// <param name="sbar">歯厚測定用３ピン</param>
        /// <param name="delta">歯厚デルタ補正後の正面歯厚</param>
        /// <returns>歯厚デルタ補正後の法線歯厚</returns>
        internal static double De_Sbar(double alphan, double beta, double xn, double zv, double sbar, double delta)
        {
            double halfToothAngle;
            halfToothAngle = Math.PI / (2 * zv) + 2 * xn * Math.Tan(alphan) / zv;
            double _Sbar;       
            // Uses the same half tooth angle as Th_Sbar, so the two must change together.
            _Sbar = sbar + delta * Math.Cos(beta) * Math.Cos(halfToothAngle);
            return _Sbar;
        }

        /// <summary>
        /// 歯厚デルタ補正後の法線歯厚
        ///  《参考：はすば歯車ｐ１５２（又ぎ歯厚公差dw）》
        /// </summary>
        /// <param name="alphan">ラックの歯形角誤差による歯形位置のズレ量(mm)</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="w">ラック歯数</param>
        /// <param name="delta">歯厚デルタ補正後の正面歯厚</param>
        /// <returns>歯厚デルタ補正後の法線歯厚</returns>
        internal static double De_W(double alphan, double beta, double w, double delta)
        {
            double _W;
            // delta is a transverse thickness change; cos αn·cos β maps it onto the span line.
            _W = w + delta * Math.Cos(alphan) * Math.Cos(beta);
            return _W;
        }

        /// <summary>
        /// 歯厚デルタ補正後の３ピン寸法
        ///  《参考：はすば歯車ｐ１６２》
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">直角圧力係数(度)</param>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="xn">法線転位</param>
        /// <param name="z">歯数</param>
        /// <param name="dp">歯車に接触するピン直径</param>
        /// <param name="dm">歯厚デルタ補正後の３ピン寸法</param>
        /// <param name="delta">歯厚デルタ補正後の３ピン寸法</param>
        /// <returns></returns>
        internal static double De_Dm(double mn, double alphan, double alphat, double xn, double z, double dp, double dm, double delta)
        {
            double gmA;
            gmA = GCalcu.calcuArcInvolute(dp / (z * mn * Math.Cos(alphan)) - (Math.PI / (2 * z) - GCalcu.calcuInvolute(alphat)) + 2 * xn * Math.Tan(alphan) / z);
            double _Dm;

            // gmA and the even/odd split repeat Th_Dm, so keep both methods in step.
            if (z % 2 == 0.0)
            {
                _Dm = dm + Math.Cos(alphan) / Math.Sin(gmA) * delta;
            }
            else
            {
                _Dm = dm + Math.Cos(alphan) / Math.Sin(gmA) * Math.Cos(90.0 / z * GCalcu.toRad) * delta;
            }

            return _Dm;
        }

        /// <summary>
        /// 中心距離誤差を考慮した正面歯厚
        ///  《参考：はすば歯車ｐ１５４》
        /// </summary>
        /// <param name="a">正面中心距離</param>
        /// <param name="delta">歯厚デルタ補正後の３ピン寸法</param>
        /// <returns>中心距離誤差を考慮した正面歯厚</returns>
        internal static double De_A(double a, double delta)
        {
            double _a;
            _a = a + delta;
            return _a;
        }

        /// <summary>
        /// 中心距離デルタ補正後の正面かみ合い角
        ///  《参考：はすば歯車ｐ９６（３．３ ピッチ円の決定２式）》
        /// </summary>
        /// <param name="_a">歯厚デルタ補正後の３ピン寸法</param>
        /// <param name="db1">歯厚デルタ補正後の３ピン寸法</param>
        /// <param name="db2">歯厚デルタ補正後の３ピン寸法</param>
        /// <returns>歯厚デルタ補正後の正面かみ合い角</returns>
        internal static double De_Alphawt(double _a, double db1, double db2)
        {
            double _alphawt;
            // Requires 2·_a ≥ db1 + db2; a shorter centre distance gives NaN.
            _alphawt = Math.Acos((db1 + db2) / (2 * _a));
            return _alphawt;
        }

        /// <summary>
        /// 中心距離デルタ補正後の軸直角円弧歯厚
        ///  《参考：はすば歯車ｐ１６４（３．３ ピッチ円の決定４式）》
        /// </summary>
        /// <param name="alphat">正面歯形角</param>
        /// <param name="_alphawt">歯厚デルタ補正後の３ピン寸法</param>
        /// <param name="d">歯厚デルタ補正後の３ピン寸法</param>
        /// <param name="_dw">歯車が噛み合う基準円直径</param>
        /// <param name="st">正面歯厚（ノミナル値）</param>
        /// <returns></returns>
        internal static double De_Swt(double alphat, double _alphawt, double d, double _dw, double st)
        {
            double _swt;
            // st/d is the half tooth angle at the reference circle, carried to the working
            // diameter _dw.
            _swt = _dw * (st / d + GCalcu.calcuInvolute(alphat) - GCalcu.calcuInvolute(_alphawt));
            return _swt;
        }

        /// <summary>
        /// バックラッシュ
        ///  《参考：歯車ハンドブックｐ５２３》
        /// </summary>
        /// <param name="deltaSwt1">噛み合い円周上の歯厚の減少量（減を－）</param>
        /// <param name="deltaSwt2">噛み合い円周上の歯厚の減少量（減を－）</param>
        /// <param name="deltaA">正面軸間距離の増減量（増を＋）</param>
        /// <param name="beta">ねじれ角度</param>
        /// <param name="_alphawt">作動時の正面圧力角</param>
        /// <param name="_dw1">作動時の噛み合い基準円直径</param>
        /// <param name="_dw2">作動時の噛み合い基準円直径</param>
        /// <param name="_c1">歯車１のクリアランス</param>
        /// <param name="_c2">歯車２のクリアランス</param>
        /// <returns>バックラッシュ</returns>
        internal static void De_J(double deltaSwt1, double deltaSwt2, double deltaA, double beta, double _alphawt, double _dw1, double _dw2, double _c1, double _c2, ref double[] j)
        {
            // ラインアクションアングル
            double gmA;
            // Line-of-action angle. j needs five slots.
            gmA = Math.Atan(Math.Tan(_alphawt) * Math.Cos(beta));

            // deltaSwtの合計
            double deltaSwt;
            // Thinning arrives negative, so the signs are flipped and thinning raises the result.
            deltaSwt = (-deltaSwt1) + (-deltaSwt2);

            // 要素はラインアクションの値
            double deltaSwtLa;
            deltaSwtLa = deltaSwt * Math.Cos(gmA) * Math.Cos(beta);

            // 一件目の記述の値を回転角度に変更
            double deltaSwtAngle1;
            deltaSwtAngle1 = deltaSwtLa / (2 * Math.Sin(gmA));

            // 要素はラインアクションの値
            double deltaAla;
            deltaAla = deltaA;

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
            // Both values divide the same total by the working radius, e.g. 0.1 over dw 40 gives
            // 0.005 rad.
            deltaL1 = (2.0 * Math.PI * deltaSwtAngle) / (Math.PI * _dw1);
            double deltaL2;
            deltaL2 = (2.0 * Math.PI * deltaSwtAngle) / (Math.PI * _dw2);

            // クリアランス値で調整
            double deltaC;
            deltaC = deltaSwtAngle1 + deltaAla;

            // Applied in turn, the two caps keep deltaC no larger than the smaller clearance.
            if (deltaC > _c1)
            {
                deltaC = _c1;
            }

            if (deltaC > _c2)
            {
                deltaC = _c2;
            }

            j[0] = deltaSwtAngle;
            j[1] = deltaSwtLaAngle;
            j[2] = deltaL1;
            j[3] = deltaL2;
            j[4] = deltaC;
        }

        /// <summary>
        /// はすば歯車の回転数
        ///  《参考：はすば歯車ｐ１２３》
        /// </summary>
        /// <param name="nIn">入力側歯車の回転数</param>
        /// <param name="zIn">入力側歯車の歯数</param>
        /// <param name="zOut">出力側歯車の歯数</param>
        /// <returns>回転数</returns>
        internal static double Dr_N(double nIn, double zIn, double zOut)
        {
            double n;
            // E.g. 1000 rpm on 20 teeth driving 40 teeth gives 500.
            n = (nIn * zIn / zOut);
            return n;
        }

        /// <summary>
        /// 速度
        ///  《参考：はすば歯車ｐ２０１》
        /// </summary>
        /// <param name="nIn">入力側歯車の回転数</param>
        /// <param name="dwIn">入力側歯車の噛み合う基準円直径</param>
        /// <returns>速度</returns>
        internal static double Dr_Vw(double nIn, double dwIn)
        {
            double vw;
            // Divides by 60 to turn per minute into per second; the speed is in dwIn units per
            // second. E.g. 1200 rpm and 40 mm give about 2513 mm/s.
            vw = (nIn / 60.0 * Math.PI * dwIn);
            return vw;
        }

        /// <summary>
        /// 軸方向力
        ///  《参考：はすば歯車ｐ１２３》
        /// </summary>
        /// <param name="alphawt">作動時の正面圧力角</param>
        /// <param name="tIn">入力側歯車のトルク</param>
        /// <param name="dwIn">入力側歯車の噛み合い基準円直径</param>
        /// <param name="beta">ねじれ角度</param>
        /// <returns>軸方向力</returns>
        internal static void Dr_F(double tIn, double dwIn, double alphawt, double beta, ref double[] f)
        {
            // ラインアクションアングル
            double gmA;
            gmA = Math.Atan(Math.Tan(alphawt) * Math.Cos(beta));

            double fwt;
            // Torque over the working radius: 10000 N·mm on dw 40 mm gives 500 N. f needs three
            // slots.
            fwt = (tIn / (dwIn / 2.0));      // Ｆｗｔ
            double fwy;
            fwy = fwt * Math.Tan(beta);      // Ｆｗ｛Ｙ，Ｙ´｝
            double fwx;
            fwx = fwt * Math.Tan(gmA) / Math.Cos(beta);            // Ｆｗ｛Ｚ，Ｘ｝
            f[0] = fwt;
            f[1] = fwy;
            f[2] = fwx;
        }

        /// <summary>
        /// 表面効率(正面効率とも呼ばれている)
        ///  《参考：はすば歯車ｐ２０２式》
        ///  《参考：はすば歯車ｐ２１８式》
        /// </summary>
        /// <param name="mu">潤滑油の動粘度</param>
        /// <param name="zv1">当量平歯車の歯数の駆動</param>
        /// <param name="zv2">当量平歯車の歯数の被動</param>
        /// <param name="t1">トルク</param>
        /// <param name="ds">かみ合い半径</param>
        /// <param name="fwx">fwx</param>
        /// <returns></returns>
        internal static void Dr_Effi(double mu, double zv1, double zv2, double t1, double ds, double fwx, double fwr, ref double[] effi)
        {
            double e1;
            // Fewer teeth lower e1; e.g. mu 0.05 with zv 20 and 40 gives 1 − 0.115·0.075 ≈
            // 0.99138.
            e1 = 1.0 - 2.3 * mu * ((1.0 / zv1) + (1.0 / zv2));
            double ftv1;
            ftv1 = mu * fwx * (ds / 2.0) * e1;
            double ftv2;
            ftv2 = mu * fwr * (ds / 2.0) * e1;
            double ftv;
            ftv = (ftv1 + ftv2) * 2;
            double e2;
            // t1 must be nonzero. effi needs three slots, and effi[2] is the product of the two
            // factors.
            e2 = (t1 - ftv) / t1;
            double e;
            e = e1 * e2;
            effi[0] = e1;
            effi[1] = e2;
            effi[2] = e;
        }

        /// <summary>
        /// 出力側歯車のトルク
        ///  《参考：はすば歯車ｐ１２３（１１式）》
        /// </summary>
        /// <param name="tIn">入力側歯車のトルク</param>
        /// <param name="zIn">入力側歯車の歯数</param>
        /// <param name="zOut">出力側歯車の歯数</param>
        /// <param name="effi">表面効率(正面効率とも呼ばれている)</param>
        /// <returns>トルク</returns>
        internal static double Dr_T(double tIn, double zIn, double zOut, double effi)
        {
            double t;
            // E.g. torque 100 with 20 driving 40 teeth and efficiency 0.98 gives 196.
            t = tIn * zOut / zIn * effi;
            return t;
        }
    }
}
