using System;

namespace GearsTrain {
    /// <summary>
    /// ねじ歯車の計算クラス
    /// </summary>
    static class GCalcuWorm {
        //ウォームの各変数の計算
        /// <summary>
        /// ウォームのねじれ角の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="z">ウォームの条数</param>
        /// <returns>ウォームのねじれ角</returns>
        internal static double Ba_Gamma(double mn, double d, int z) {
            // Asin needs mn*z/d within [-1, 1]; a larger module times thread count than the
            // reference diameter gives NaN. Example: mn=2, z=1, d=40 gives asin(0.05), about 0.05
            // rad.
            double gamma = Math.Asin(mn * z / d);
            return gamma;
        }
        /// <summary>
        /// 直角方式の各数値の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="xn2">歯直角転位係数2</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="tr">[0]:正面モジュール,[1]:正面圧力角,[2]:正面転位係数</param>
        internal static void Ba_Transverse(double mn, double alphan, double xn2, double gamma, ref double[] tr) {
            // Normal-to-transverse conversion divides by cos(gamma), so the transverse module is
            // always at least mn in size. Example: mn=2 at gamma=0.05 gives mt of about 2.0025.
            double mt = mn / Math.Cos(gamma);
            // The transverse pressure angle comes from tan(alphat) = tan(alphan)/cos(gamma), which
            // keeps the tangent ratio consistent across the helix.
            double alphat = Math.Atan(Math.Tan(alphan) / Math.Cos(gamma));
            // The shift coefficient scales by cos(gamma) instead, so xt2*mt stays equal to xn2*mn
            // and the absolute shift is unchanged.
            double xt2 = xn2 * Math.Cos(gamma);

            // Callers read the results by index: [0] module, [1] pressure angle, [2] shift. The
            // array must hold at least three elements.
            tr[0] = mt;
            tr[1] = alphat;
            tr[2] = xt2;
        }
        /// <summary>
        /// ウォームの相当歯数の計算
        /// </summary>
        /// <param name="z">ウォームの条数</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <returns>ウォームの相当歯数</returns>
        internal static double Ba_Zv(int z, double gamma) {
            // This uses cos(pi/2 - gamma), which is sin(gamma), so the result is z/sin^3(gamma). A
            // small lead angle gives a very large value, and gamma=0 gives infinity.
            double zv = z / Math.Pow(Math.Cos(Math.PI / 2d - gamma), 3);
            return zv;
        }
        /// <summary>
        /// ウォームの直径係数の計算
        /// </summary>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="mx">ウォームの軸モジュール</param>
        /// <returns>ウォームの直径係数</returns>
        internal static double Ba_Qc(double d, double mx) {
            // The diameter quotient is d/mx. Example: d=40, mx=2 gives 20.
            double qc = d / mx;
            return qc;
        }
        /// <summary>
        /// ウォームの軸ピッチの計算
        /// </summary>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <returns>ウォームの軸ピッチ</returns>
        internal static double Ba_Pz(double d, double gamma) {
            // The lead is pi*d*tan(gamma). It grows without bound as gamma approaches pi/2.
            double pz = Math.PI * d * Math.Tan(gamma);
            return pz;
        }
        /// <summary>
        /// 共通歯厚の計算
        /// </summary>
        /// <param name="m">歯直角モジュールまたは軸モジュール</param>
        /// <returns>共通歯厚</returns>
        internal static double Ba_S(double m) {
            // Half the circular pitch. Example: m=2 gives pi, about 3.1416.
            double s = m * Math.PI / 2d;
            return s;
        }
        /// <summary>
        /// 軸方向歯厚の計算
        /// </summary>
        /// <param name="sn">歯直角方向共通歯厚</param>
        /// <param name="ha">歯直角歯末のたけ</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <returns>軸方向歯厚</returns>
        internal static double Ba_San(double sn, double ha, double alphan) {
            // This subtracts twice the addendum times tan(alphan) from the reference thickness. A
            // tall addendum or a large pressure angle can make the result zero or negative.
            double san = sn - 2d * ha * Math.Tan(alphan);
            return san;
        }
        /// <summary>
        /// 中心距離の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="d1">ウォームの基準円直径</param>
        /// <param name="d2">ウォームホイールの基準円直径</param>
        /// <param name="xn2">歯直角転位係数2</param>
        /// <returns>中心距離</returns>
        internal static double Ba_A(double mn, double d1, double d2, double xn2) {
            // The shift term uses the normal module, so a positive xn2 widens the centre distance
            // by xn2*mn. Example: d1=40, d2=80, xn2=0.5, mn=2 gives 61.
            double a = (d1 + d2) / 2d + xn2 * mn;
            return a;
        }
        /// <summary>
        /// ウォームホイールの基準円直径の計算
        /// </summary>
        /// <param name="a">中心距離</param>
        /// <param name="d">ウォームの基準円直径</param>
        /// <param name="d_">ウォームの基準円直径</param>
        /// <returns>ウォームホイールの基準円直径</returns>
        internal static double Ba_Dw(double a, double d, double d_) {
            // The centre distance is split in proportion d/(d+d_). When d+d_ is 0, the division
            // yields NaN or infinity.
            double dw = 2d * a * (d / (d + d_));
            return dw;
        }
        /// <summary>
        /// ウォームの軸直角歯厚の計算
        /// </summary>
        /// <param name="da1">ウォームの歯先円直径</param>
        /// <param name="dw1">ウォームの有効ウォームホイール直径</param>
        /// <param name="b2">ウォームホイールの歯幅</param>
        /// <returns>ウォームの軸直角歯厚</returns>
        internal static double Ba_Bw(double da1, double dw1, double b2) {
            // This is the chord of the tip circle at radius dw1/2. If dw1 is greater than da1 the
            // square root is NaN, and the clamp below then leaves bw as NaN, because the
            // comparison with NaN is false.
            double bw = 2d * Math.Sqrt(Math.Pow(da1 / 2d, 2) - Math.Pow(dw1 / 2d, 2));
            // The result is limited to the wheel face width b2.
            if (b2 < bw) {
                bw = b2;
            }
            return bw;
        }
        /// <summary>
        /// かみあい率の計算
        /// </summary>
        /// <param name="ha1">歯末のたけ1</param>
        /// <param name="d2">ウォームの有効ウォームホイール直径</param>
        /// <param name="db2">生成ウォームホイールの基礎円直径</param>
        /// <param name="da2">生成ウォームホイールの歯先円直径</param>
        /// <param name="xt2">正面転位係数2</param>
        /// <param name="mx">軸モジュール</param>
        /// <param name="alphax">軸圧力角</param>
        /// <returns>かみあい率</returns>
        internal static double Ba_Epsia(double ha1, double d2, double db2, double da2, double xt2
                                        , double mx, double alphax) {
            // The numerator adds the worm-side path, the wheel tip path along the base circle, and
            // subtracts the pitch-radius term. The result is divided by the axial base pitch
            // pi*mx*cos(alphax).
            double numerator = (ha1 - xt2 * mx) / Math.Sin(alphax)
                               + Math.Sqrt(Math.Pow(da2 / 2d, 2) - Math.Pow(db2 / 2d, 2))
                               - d2 / 2d * Math.Sin(alphax);
            double epsia = numerator / (Math.PI * mx * Math.Cos(alphax));
            return epsia;
        }
        /// <summary>
        /// ピッチ点直径の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <returns>ピッチ点直径</returns>
        internal static double Ba_Dp(double mn, double alphan) {
            // The value is pi*mn/(2*cos(alphan)). Example: mn=2, alphan=20° gives about 3.343.
            double dp = Math.PI * mn / (2d * Math.Cos(alphan));
            return dp;
        }
        //調整ウォームの各変数の計算
        /// <summary>
        /// 調整ウォームの歯末のたけと共通歯厚の計算
        /// </summary>
        /// <param name="ha">歯直角歯末のたけ</param>
        /// <param name="sx">軸方向歯厚</param>
        /// <param name="sn">共通歯厚</param>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="hsbar">[0]:高さ補正後の歯末のたけ,[1]:高さ補正後の共通歯厚</param>
        internal static void Th_Sbar(double ha, double sx, double sn, double d, double gamma, ref double[] hsbar) {
            // The adjusted addendum adds (sx*sin(gamma)*cos(gamma))^2/(4d) to ha. The correction
            // is always zero or positive. sx is only used here.
            double haBar = ha + Math.Pow(sx * Math.Sin(gamma) * Math.Cos(gamma), 2) / (4d * d);
            // The common thickness passes through unchanged. Only the addendum is corrected.
            double sBar = sn;

            // Results are stored by index: [0] corrected addendum, [1] thickness. The array must
            // hold at least two elements.
            hsbar[0] = haBar;
            hsbar[1] = sBar;
        }
        /// <summary>
        /// 外面領域での歯面干渉を防止するための調整ウォームの最小外径の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="dp">ピッチ点直径</param>
        /// <returns>最小外径</returns>
        internal static double Th_Dm(double mn, double alphan, double gamma, double d, double dp) {
            // The tan(alphan) term uses the half pitch pi*mn/2. De_Dm uses (pi*mn - _sn) in its
            // place, so the two give equal results only when _sn equals pi*mn/2.
            double dm = d - Math.PI * mn / (2d * Math.Tan(alphan))
                        + dp * (1 + 1 / Math.Sin(alphan))
                        - Math.Pow(dp * Math.Cos(alphan) * Math.Sin(gamma), 2) / (2d * d);
            return dm;
        }
        //変更歯厚の各変数の計算
        /// <summary>
        /// 軸方向歯厚の計算
        /// </summary>
        /// <param name="sx">軸方向歯厚</param>
        /// <param name="delta">歯厚を刃物で増減させて値(いつも最大)</param>
        /// <returns>增歯厚後の軸方向歯厚</returns>
        internal static double De_Sx(double sx, double delta) {
            // Delta is added as given, so a negative delta thins the tooth.
            double _sx = sx + delta;
            return _sx;
        }
        /// <summary>
        /// 歯直角方向共通歯厚の計算
        /// </summary>
        /// <param name="_sx">增歯厚後の軸方向歯厚</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <returns>変更歯厚</returns>
        internal static double De_Sn(double _sx, double gamma) {
            // Axial to normal thickness through cos(gamma).
            double _sn = _sx * Math.Cos(gamma);
            return _sn;
        }
        /// <summary>
        /// 変更後の軸方向歯厚の計算
        /// </summary>
        /// <param name="san">軸方向歯厚</param>
        /// <param name="sn">歯直角方向共通歯厚</param>
        /// <param name="_sn">変更歯厚</param>
        /// <returns>変更後の軸方向歯厚</returns>
        internal static double De_San(double san, double sn, double _sn) {
            // The axial thickness shifts by the same amount that the normal thickness changed.
            double _san = san + (_sn - sn);
            return _san;
        }
        /// <summary>
        /// 共通歯厚の計算
        /// </summary>
        /// <param name="_sn">変更歯厚</param>
        /// <returns>共通歯厚</returns>
        internal static double De_Sbar(double _sn) {
            return _sn;
        }
        /// <summary>
        /// 最小外径の計算
        /// </summary>
        /// <param name="mn">歯直角モジュール</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="d">ウォームの基準円径</param>
        /// <param name="dp">ピッチ点直径</param>
        /// <param name="_sn">変更歯厚</param>
        /// <returns>最小外径</returns>
        internal static double De_Dm(double mn, double alphan, double gamma
                                     , double d, double dp, double _sn) {
            // This has the same form as Th_Dm, with the half pitch replaced by the remaining space
            // pi*mn - _sn.
            double dm = d - (Math.PI * mn - _sn) / Math.Tan(alphan)
                        + dp * (1 + 1 / Math.Sin(alphan))
                        - Math.Pow(dp * Math.Cos(alphan) * Math.Sin(gamma), 2) / (2d * d);
            return dm;
        }
        /// <summary>
        /// かみあい率の計算
        /// </summary>
        /// <param name="ha1">歯末のたけ1</param>
        /// <param name="d2">ウォームの有効ウォームホイール直径</param>
        /// <param name="db2">生成ウォームホイールの基礎円直径</param>
        /// <param name="da2">生成ウォームホイールの歯先円直径</param>
        /// <param name="xt2">正面転位係数2</param>
        /// <param name="mx">軸モジュール</param>
        /// <param name="alphax">軸圧力角</param>
        /// <param name="deltaA">変更歯厚方式の場合の中心距離拡大量</param>
        /// <returns>かみあい率</returns>
        internal static double De_Epsia(double ha1, double d2, double db2, double da2, double xt2
                                        , double mx, double alphax, double deltaA) {
            // This is the same as Ba_Epsia except that deltaA shortens the worm-side path. A
            // larger centre distance growth lowers the contact ratio.
            double numerator = (ha1 - xt2 * mx - deltaA) / Math.Sin(alphax)
                               + Math.Sqrt(Math.Pow(da2 / 2d, 2) - Math.Pow(db2 / 2d, 2))
                               - d2 / 2d * Math.Sin(alphax);
            double epsia = numerator / (Math.PI * mx * Math.Cos(alphax));
            return epsia;
        }
        /// <summary>
        /// ホイール歯底と調整歯形との干渉を防止するための正面圧力角の計算
        /// </summary>
        /// <param name="d2">ウォームの有効ウォームホイール直径</param>
        /// <param name="_dw2">再生成ウォームホイール直径</param>
        /// <param name="alphat">正面圧力角</param>
        /// <returns>正面圧力角の最小値</returns>
        internal static double De_Alphawt2(double d2, double _dw2, double alphat) {
            // Acos needs d2/_dw2*cos(alphat) to be 1 or less in magnitude; a _dw2 smaller than
            // d2*cos(alphat) gives NaN.
            double value = Math.Acos(d2 / _dw2 * Math.Cos(alphat));
            return value;
        }
        /// <summary>
        /// ウォーム歯底の軸方向歯厚あるいはねじりウォームの最小薄歯厚の計算
        /// </summary>
        /// <param name="alphax">軸圧力角</param>
        /// <param name="da">調整ウォームの歯先円直径</param>
        /// <param name="_dw">設計中心距離をもって生成したウォームの有効ウォームホイール直径</param>
        /// <param name="sx">軸方向歯厚</param>
        /// <returns>ウォーム歯底の軸方向歯厚あるいはねじりウォームの最小薄歯厚</returns>
        internal static double De_Swx(double alphax, double da, double _dw, double sx) {
            // This is the radial distance from the tip circle down to the effective diameter, so
            // thickness is lost on both flanks.
            double a = (da - _dw) / 2d;
            double swx = sx - 2d * a * Math.Tan(alphax);
            return swx;
        }
        /// <summary>
        /// 干渉防止の判定
        /// </summary>
        /// <param name="deltaSwx1">ウォーム歯先肉厚の減少量</param>
        /// <param name="deltaSwt2">ホイール歯先肉厚の増加量</param>
        /// <param name="deltaA">寸法Aの增加量</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="_alphawt2">干渉防止後の正面圧力角2</param>
        /// <param name="_dw1">工具径</param>
        /// <param name="_dw2">再生成ウォームホイール直径</param>
        /// <param name="_c1">半径歯先すきまのも</param>
        /// <param name="_c2">再生成円歯車の歯先のも</param>
        internal static void De_J(double deltaSwx1, double deltaSwt2, double deltaA
                                   , double alphan, double gamma, double _alphawt2, double _dw1, double _dw2
                                   , double _c1, double _c2, ref double[] j) {
            // legH is the transverse pressure angle projected by cos(gamma). Everything after it
            // depends on this angle.
            double legH = Math.Atan(Math.Tan(_alphawt2) * Math.Cos(gamma));
            // Both thickness changes enter with negative sign, so a thinner worm or a thicker
            // wheel gives a positive play.
            double tmpJ = -deltaSwx1 + -deltaSwt2;
            double horJ = tmpJ * Math.Cos(legH) * Math.Cos(gamma);
            double jN = horJ / (Math.Cos(alphan) * Math.Sin(gamma));
            // When legH is 0 this divides by zero.
            double jX = horJ / (2 * Math.Sin(legH));
            double jH = deltaA;
            double jF = 2 * Math.Sin(legH) * jH;
            double jFN = jF / (Math.Cos(alphan) * Math.Sin(gamma));
            double jFX = jF / (Math.Cos(legH) * Math.Cos(gamma));

            double jTN = jN + jFN;
            double jTX = tmpJ + jFX;
            double jXF = horJ + jF;
            // This converts the linear play into an angle on the diameter _dw1: 2*jTN/_dw1
            // radians.
            double angleN = 2 * Math.PI * jTN / (Math.PI * _dw1);
            double angleX = 2 * Math.PI * jTX / (Math.PI * _dw2);

            // The radial play is the centre distance growth plus the flank-derived part. It is
            // then capped by both clearances _c1 and _c2, so the smaller clearance wins.
            double _jX = jX + jH;

            if (_jX > _c1) {
                _jX = _c1;
            }
            if (_jX > _c2) {
                _jX = _c2;
            }

            // j must hold at least six elements. Order: normal, axial, horizontal, angle N, angle
            // X, radial.
            j[0] = jTN;
            j[1] = jTX;
            j[2] = jXF;
            j[3] = angleN;
            j[4] = angleX;
            j[5] = _jX;
        }
        //トルクとトルク比の計算
        /// <summary>
        /// ウォームホイールの周速度
        /// </summary>
        /// <param name="n">歯車回転速度(回転速度/分)</param>
        /// <param name="dw">ウォームホイールの基準円直径</param>
        /// <returns>ウォームホイールの周速度</returns>
        internal static double Dr_Vw(double n, double dw) {
            // n is in rpm, so dividing by 60 gives revolutions per second, and the speed is in
            // diameter units per second. Example: n=60, dw=100 gives about 314.16.
            double vw = n / 60d * Math.PI * dw;
            return vw;
        }
        /// <summary>
        /// 歯車装置に作用する力
        /// </summary>
        /// <param name="tIn">入力軸にかかるトルク</param>
        /// <param name="dwIn">入力軸にかかるウォームホイールの直径</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="mu">摩擦係数</param>
        /// <param name="f">[0]:O1の接線力 [1]:Oのねじれ角方向の力 [2]:O1のスラスト方向の力 [3]:O2の接線力 [4]:O2のスラスト方向の力</param>
        internal static void Dr_F(double tIn, double dwIn, double alphan, double gamma, double mu
                                   , ref double[] f) {
            // The tangential force is torque over radius. A dwIn of 0 gives infinity.
            double f01a = tIn / (dwIn / 2d);
            // The friction term mu appears with opposite signs in the numerator and denominator,
            // so a higher mu always lowers f01b relative to f01a.
            double f01b = f01a * (Math.Cos(alphan) * Math.Cos(gamma) - mu * Math.Sin(gamma))
                          / (Math.Cos(alphan) * Math.Sin(gamma) + mu * Math.Cos(gamma));
            // The thrust value is set equal to f01b, and the wheel tangential force equals f01a.
            double f01c = f01b;
            double f02a = f01a;
            double f02b = f01a * Math.Sin(alphan)
                          / (Math.Cos(alphan) * Math.Sin(gamma) + mu * Math.Cos(gamma));

            f[0] = f01a;
            f[1] = f01b;
            f[2] = f01c;
            f[3] = f02a;
            f[4] = f02b;
        }
        /// <summary>
        /// 伝達効率
        /// </summary>
        /// <param name="mu">摩擦係数</param>
        /// <param name="gamma">ウォームのねじれ角</param>
        /// <param name="alphan">歯直角圧力角</param>
        /// <param name="t1">ウォール入力軸のトルク</param>
        /// <param name="ds">ウォーム基準円直径</param>
        /// <param name="fwx1">ウォームのねじれ角の方向の力</param>
        /// <param name="fwx2">ウォームホイールのねじれ角の方向</param>
        /// <param name="fwr">半径方向の力</param>
        /// <param name="effi">[0]:正方向効率 [1]:逆方向効率 [2]:負荷P1から見た正方向効率 [3]:負荷P2から見た逆方向効率</param>
        internal static void Dr_Effi(double mu, double gamma, double alphan, double t1, double ds
                                      , double fwx1, double fwx2, double fwr, ref double[] effi) {
            // Forward efficiency is tan(gamma)(1 - mu*tan(gamma)/cos(alphan)) / (tan(gamma) +
            // mu/cos(alphan)). When mu=0 it is exactly 1.
            double e1 = Math.Tan(gamma) * (1 - mu * Math.Tan(gamma) / Math.Cos(alphan))
                        / (Math.Tan(gamma) + mu / Math.Cos(alphan));
            // Reverse efficiency turns negative once tan(gamma) is below mu/cos(alphan).
            double e2 = (Math.Tan(gamma) - mu / Math.Cos(alphan))
                        / (Math.Tan(gamma) * (1 + mu * Math.Tan(gamma) / Math.Cos(alphan)));

            double k1 = mu * fwx1 * (ds / 2d) * e1;
            double k2 = mu * fwx2 * (ds / 2d) * e1;
            // The radial force term is counted twice, against one for each axial force.
            double k3 = mu * fwr * (ds / 2d) * e1 * 2;
            double p = (k1 + k2 + k3);
            // A t1 of 0 gives NaN or infinity. Losses larger than t1 make this value negative.
            double e1_ = (t1 - p) / t1;
            double e_ = e1 * e1_;

            // effi must hold at least four elements.
            effi[0] = e1;
            effi[1] = e2;
            effi[2] = e1_;
            effi[3] = e_;
        }
    }
}
