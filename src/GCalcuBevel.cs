namespace GearsTrain
{
    /// <summary>
    /// Class that calculates various element which is related to bevel gears.
    /// Reference : JGMA403-01:2010
    /// </summary>
    internal static class GCalcuBevel
    {
        /// <summary>
        /// 基準円寸法を計算する。
        /// </summary>
        /// <param name="z">歯数</param>
        /// <param name="m">大端モジュール</param>
        /// <returns>基準円寸法[mm]</returns>
        internal static double Ba_D(double z, double m)
        {
            // Base diameter is teeth times outer module, e.g. 20 teeth at module 3 gives 60 mm.
            double result = z * m;

            // Return back
            return result;
        }
        // *******************************************************



        // ***** Ba_DELTA Start
        /// <summary>
        /// 基準円すい角，すいかさ歯車の歯数比を計算する。
        /// </summary>
        /// <param name="sigma">基準円の軸角[deg]</param>
        /// <param name="z1">歯車１歯数</param>
        /// <param name="z2">歯車２歯数</param>
        /// <param name="delta">基準円すい角</param>
        /// <remarks>
        /// Ref: Ved(1)/ (17.1)-(17.2)
        /// </remarks>
        internal static void Ba_DELTA(double sigma, int z1, int z2, ref double[] delta)
        {
            // Sorting puts the smaller tooth count in tmpz1, so the ratio tmpz2 / tmpz1 below is
            // always at least 1. Holding the counts as double keeps that ratio from becoming an
            // integer division.
            double tmpz1, tmpz2;

            if (z1 <= z2)
            {
                tmpz1 = z1;
                tmpz2 = z2;
            }
            else
            {
                tmpz1 = z2;
                tmpz2 = z1;
            }

            double delta1;
            // sigma is in radians, as System.Math trig requires, despite the [deg] tags. Both
            // branches give sin(sigma) / (u + cos(sigma)); the second only rewrites it with the
            // supplementary angle. E.g. sigma = π/2 with 20 and 40 teeth gives delta1 = atan(0.5)
            // = 26.57° and delta2 = 63.43°.
            if (sigma <= System.Math.PI / 2)
            {
                delta1 = System.Math.Atan(System.Math.Sin(sigma) / ( tmpz2 / tmpz1 + System.Math.Cos(sigma)));
            }
            else
            {
                delta1 = System.Math.Atan(System.Math.Sin(System.Math.PI - sigma) / ( tmpz2 / tmpz1 - System.Math.Cos(System.Math.PI - sigma)));
            }
            double delta2 = sigma - delta1;

            // A cone angle of 90° or more throws before anything is written to delta, so the
            // caller's array keeps its old contents.
            if (delta1 >= System.Math.PI / 2 || delta2 >= System.Math.PI / 2)
            {
                throw new System.Exception("基準円すい角が９０°以上の計算には対応していません。");
            }

            // for 機線
            double cosAlpha = System.Math.Sin(delta1) / System.Math.Sin(delta2);
            // For cone angles from the formula above, sin δ1 / sin δ2 equals the smaller-to-larger
            // tooth ratio, so xhor comes out at rounding-error size. E.g. a 90° shaft with 20/40
            // teeth gives 0.5 − 0.5.
            double z = tmpz1 / tmpz2;

            double xhor = cosAlpha - z;

            // =============================================
            if (z1 <= z2)
            {
                delta[0] = delta1;
                delta[1] = delta2;
            }
            else
            {
                delta[0] = delta2;
                delta[1] = delta1;
            }
            delta[2] = xhor;
        }
        // ***** Ba_DELTA end



        /// <summary>
        /// 基準円錐距離を計算する。
        /// </summary>
        /// <param name="delta1">歯車１の基準円すい角[deg]</param>
        /// <param name="delta2">歯車２の基準円すい角[deg]</param>
        /// <param name="d1">歯車１の基準円直径[mm]</param>
        /// <param name="d2">歯車２の基準円直径[mm]</param>
        /// <returns>基準円錐距離[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.5)
        /// </remarks>
        internal static double Ba_Re(double delta1, double delta2, double d1, double d2)
        {
            double result;

            // d / (2 sin δ) is the same for both gears of a pair, so only the larger gear's pair
            // is used. delta1 must belong to d1 and delta2 to d2. E.g. d2 = 120 and δ2 = 63.43°
            // gives 67.08 mm.
            if (d1 <= d2)
            {
                // from formula
                result = d2 / ( 2 * System.Math.Sin(delta2));
            }
            else
            {
                // from formula
                result = d1 / (2 * System.Math.Sin(delta1));
            }

            // Return back
            return result;
        }
        // *******************************************************


        /// <summary>
        /// 弧歯厚を計算する。
        /// </summary>
        /// <param name="m">大端モジュール</param>
        /// <returns>弧歯厚[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.10)
        /// </remarks>
        internal static double Ba_S(double m)
        {
            // Half the circular pitch, e.g. m = 3 gives 4.712 mm.
            double result = System.Math.PI * m / 2;

            // Return back
            return result;
        }
        // *******************************************************



        // ***** Ba_TDepth Start
        /// <summary>
        /// 全歯丈，及び歯元高さを計算する。
        /// </summary>
        /// <param name="hac">歯先高さ係数</param>
        /// <param name="hfc">歯元高さ係数</param>
        /// <param name="m">大端モジュール</param>
        /// <param name="td">全歯丈[mm]、歯先高さ[mm]、歯元高さ[mm]</param>
        /// <remarks>
        /// Ref: Ved(1)/ (17.12-17.15)
        /// </remarks>
        internal static void Ba_TDepth(double hac, double hfc, double m, ref double[] td)
        {
            // E.g. hac = 1, hfc = 1.25 and m = 3 give a whole depth of 6.75, an addendum of 3 and
            // a dedendum of 3.75. td must hold at least 3 elements.
            double ttd = (hac + hfc) * m;
            double th = hac * m;
            // Derived as whole depth minus addendum, so it equals hfc * m.
            double tt = ttd - th;

            // =============================================
            td[0] = ttd;
            td[1] = th;
            td[2] = tt;
        }
        // ***** Ba_TDepth end

        // ***** Ba_DELTAa Start
        /// <summary>
        /// 歯丈傾斜角を計算する。
        /// </summary>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <param name="ha">歯先高さ[mm]</param>
        /// <param name="re">基準円錐距離[mm]</param>
        /// <returns>歯丈傾斜角[deg]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.17-17.18)
        /// </remarks>
        internal static double Ba_DELTAa(double delta, double ha, double re)
        {
            // Face cone angle is the pitch cone angle plus the addendum angle, in radians.
            double result = delta + Ba_Theta(ha, re);
            return result;
        }


        // ***** Ba_DELTAf Start
        /// <summary>
        /// 歯丈傾斜角を計算する。
        /// </summary>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <param name="hf">歯元高さ[mm]</param>
        /// <param name="re">基準円錐距離[mm]</param>
        /// <returns>歯丈傾斜角[deg]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.17-17.18)
        /// </remarks>
        internal static double Ba_DELTAf(double delta, double hf, double re)
        {
            // Root cone angle is the pitch cone angle minus the dedendum angle, in radians.
            double result = delta - Ba_Theta(hf, re);
            return result;
        }

        // ***** Ba_DELTAf end




        // ***** Ba_Theta Start
        /// <summary>
        /// 歯丈傾斜角θf、θaを計算する。
        /// </summary>
        /// <param name="haf">歯先高さ又は歯元高さ[mm]</param>
        /// <param name="re">基準円錐距離[mm]</param>
        /// <returns>歯丈傾斜角[deg]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.17) or (17.18)
        /// </remarks>
        private static double Ba_Theta(double haf, double re)
        {
            // E.g. ha = 3 with Re = 67.08 gives 0.0447 rad (2.56°). Re = 0 makes the ratio
            // infinite and the result ±π/2.
            double result = System.Math.Atan(haf / re);

            // Return back
            return result;
        }
        // ***** Ba_Theta end


        // ***** Ba_Da Start
        /// <summary>
        /// 歯先円直径を計算する。
        /// </summary>
        /// <param name="d">基準円直径[mm]</param>
        /// <param name="ha">歯先高さ[mm]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>歯先円直径[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.19)
        /// </remarks>
        internal static double Ba_Da(double d, double ha, double delta)
        {
            // E.g. d = 60, ha = 3 and δ = 26.57° give 60 + 6 × 0.8944 = 65.37 mm.
            double result = d + 2 * ha * System.Math.Cos(delta);

            // Return back
            return result;
        }
        // ***** Ba_Da end


        // ***** Ba_Df Start
        /// <summary>
        /// 歯元円直径を計算する。
        /// </summary>
        /// <param name="d">基準円直径[mm]</param>
        /// <param name="hf">歯元高さ[mm]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>歯元円直径[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.20)
        /// </remarks>
        internal static double Ba_Df(double d, double hf, double delta)
        {
            double result = d - 2 * hf * System.Math.Cos(delta);

            return result;
        }
        // ***** Ba_Df end


        // ***** Ba_Dai Start
        /// <summary>
        /// 歯先側の相当円直径を計算する。
        /// </summary>
        /// <param name="da">歯先円直径[mm]</param>
        /// <param name="b">歯幅[mm]</param>
        /// <param name="deltaa">歯丈傾斜角[deg]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>歯先側の相当円直径[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.21)
        /// </remarks>
        internal static double Ba_Dai(double da, double b, double deltaa, double delta)
        {
            // deltaa − delta is the addendum angle. The tip diameter shrinks along the face width
            // b toward the inner end.
            double result = da - (2 * b * System.Math.Sin(deltaa) / System.Math.Cos(deltaa - delta));

            // Return back
            return result;
        }
        // ***** Ba_Dai end


        // ***** Ba_Dfi Start
        /// <summary>
        /// 歯元側の相当円直径を計算する。
        /// </summary>
        /// <param name="df">歯元円直径[mm]</param>
        /// <param name="b">歯幅[mm]</param>
        /// <param name="deltaf">歯丈傾斜角[deg]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>歯先側の相当円直径[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.22)
        /// </remarks>
        internal static double Ba_Dfi(double df, double b, double deltaf, double delta)
        {
            // delta − deltaf is the dedendum angle, which is positive when deltaf comes from
            // Ba_DELTAf.
            double result = df - ( 2 * b * System.Math.Sin(deltaf) / System.Math.Cos(delta - deltaf));

            // Return back
            return result;
        }
        // ***** Ba_Dfi end


        // ***** Ba_La Start
        /// <summary>
        /// 歯先側の工具挿入余裕を計算する。
        /// </summary>
        /// <param name="a">中心間距離[mm]</param>
        /// <param name="re">基準円錐距離[mm]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <param name="ha">歯先高さ[mm]</param>
        /// <returns>歯先側のクリアランス[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.23)
        /// </remarks>
        internal static double Ba_La(double a, double re, double delta, double ha)
        {
            // Re cos δ − ha sin δ is the axial distance from the cone apex to the outer tip
            // corner.
            double result = a - (re * System.Math.Cos(delta) - ha * System.Math.Sin(delta));

            // Return back
            return result;
        }
        // ***** Ba_La end


        // ***** Ba_Lai Start
        /// <summary>
        /// 最小半径側工具の逃げ面と歯との相対運動に対するクリアランスを計算する。
        /// </summary>
        /// <param name="la">工具挿入余裕[mm]</param>
        /// <param name="b">歯幅[mm]</param>
        /// <param name="deltaa">歯丈傾斜角[deg]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>歯先側の工具挿入余裕[mm]</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.24)
        /// </remarks>
        internal static double Ba_Lai(double la, double b, double deltaa, double delta)
        {
            double _la = la + b * System.Math.Cos(deltaa) / System.Math.Cos(deltaa - delta);

            // Return back
            return _la;
        }
        // ***** Ba_Lai end



        // ***** Ba_Median Start
        /// <summary>
        /// 歯幅中点寸法を計算する。
        /// </summary>
        /// <param name="d">基準円直径[mm]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <param name="re">基準円錐距離[mm]</param>
        /// <param name="bw">歯幅[mm]</param>
        /// <param name="ha">歯先高さ[mm]</param>
        /// <param name="hf">歯元高さ[mm]</param>
        /// <param name="deltaa">歯丈傾斜角[deg]</param>
        /// <param name="deltaf">歯丈傾斜角[deg]</param>
        /// <param name="m">大端モジュール[mm]</param>
        /// 
        /// <returns>歯幅中点寸法</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.30-17.33)
        /// </remarks>
        internal static void Ba_Median(double d, double delta, 
                                        double re, double bw, 
                                        double ha, double hf, 
                                        double deltaa, double deltaf, 
                                        double m,
                                        ref double[] median)
        {
            // dm / d equals (Re − bw/2) / Re because d = 2 Re sin δ. Mean diameter and mean module
            // therefore shrink by the same factor.
            double dm = d - bw * System.Math.Sin(delta);
            double hm = ha - (bw / 2 * System.Math.Tan(deltaa - delta));
            double tm = hf - (bw / 2 * System.Math.Tan(delta - deltaf));
            // E.g. m = 3, Re = 67.08 and bw = 20 give 3 × 57.08 / 67.08 = 2.553. median must hold
            // at least 4 elements.
            double mm = m * ((re - bw / 2) / re);

            // =============================================
            median[0] = dm;
            median[1] = hm;
            median[2] = tm;
            median[3] = mm;
        }






        // ***** Ba_C Start 
        /// <summary>
        /// クラウニング調整べき高さ係数を計算する。
        /// </summary>
        /// <param name="m">ピニオン大端モジュール[mm]</param>
        /// <param name="hac">基礎ラックの歯先高さ係数</param>
        /// <param name="hfcPair">ピニオン歯側のラック歯元高さ係数</param>
        /// <returns>クラウニング調整べき高さ係数</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.41)
        /// </remarks>
        internal static double Ba_C(double m, double hac, double hfcPair)
        {
            // E.g. m = 3, hfcPair = 1.25 and hac = 1 give 0.75 mm.
            double result = m * (hfcPair - hac);

            // Return back
            return result;
        }
        // ***** Ba_C end



        // ***** Ba_Hw Start
        /// <summary>
        /// 有効歯たけを計算する。
        /// </summary>
        /// <param name="m">大端モジュール[mm]</param>
        /// <param name="hac1">基礎ラックの歯先高さ１</param>
        /// <param name="hac2">基礎ラックの歯先高さ２</param>
        /// <returns>有効歯たけ</returns>
        /// <remarks>
        /// Ref: Ved(1)/ (17.42)
        /// </remarks>
        internal static double Ba_Hw(double m, double hac1, double hac2)
        {
            // E.g. m = 3 with both coefficients at 1 gives 6 mm.
            double result = m * (hac1 + hac2);

            // Return back
            return result;
        }
        // ***** Ba_Hw end


        /// <summary>
        /// 向かい合った平歯車に置き換えたときの歯数を求める
        /// </summary>
        /// <param name="z">平歯車の歯数[-]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>向かい合った平歯車に置き換えたときの歯数</returns>
        /// <remarks>Ref: Ved(1)/ (17.50)</remarks>
        internal static double Ba_Zv(int z, double delta)
        {
            // Virtual tooth count, e.g. 20 / cos(26.57°) = 22.36. It grows without bound as delta
            // nears π/2.
            double result = z / System.Math.Cos(delta);

            return result;
        }


        /// <summary>
        /// 向かい合った平歯車に置き換えたときの基準円直径を求める
        /// </summary>
        /// <param name="d">平歯車の歯数[-]</param>
        /// <param name="delta">基準円すい角[deg]</param>
        /// <returns>向かい合った平歯車に置き換えたときの基準円直径</returns>
        /// <remarks>Ref: Ved(1)/ (17.51)</remarks>
        internal static double Ba_Rv(double d, double delta)
        {
            // Halving makes this a radius, e.g. 60 / 2 / 0.8944 = 33.54 mm.
            double result = d / 2 / System.Math.Cos(delta);

            return result;
        }


        /// <summary>
        /// 向かい合った平歯車に置き換えたときに基町円直径に相当する量を求める。
        /// </summary>
        /// <param name="rv">向かい合った平歯車に置き換えたときに基町円直径[mm]</param>
        /// <param name="alpha">圧力角[deg]</param>
        /// <returns>向かい合った平歯車に置き換えたときに基町円直径に相当する量</returns>
        /// <remarks>Ref: Ved(1)/ (17.52)</remarks>
        internal static double Ba_Rvb(double rv, double alpha)
        {
            double result = rv * System.Math.Cos(alpha);

            return result;
        }


        /// <summary>
        /// 軸中心距離を求める
        /// </summary>
        /// <param name="rv1">向かい合った平歯車に置き換えたときに基町円直径[mm]</param>
        /// <param name="rv2">向かい合った平歯車に置き換えたときに基町円直径[mm]</param>
        /// <returns>軸中心距離</returns>
        /// <remarks>Ref: Ved(1)/ (17.53)</remarks>
        internal static double Ba_Av(double rv1, double rv2)
        {
            // The virtual centre distance is the sum of the two virtual pitch radii.
            double result = rv1 + rv2;

            return result;
        }


        /// <summary>
        /// 平歯車とみなして等価に置換したときのかみあい率を計算する。
        /// </summary>
        /// <param name="rv1">ピニオンの向かい合った平歯車に置き換えたときに基町円直径[mm]</param>
        /// <param name="rvb1">ピニオンの向かい合った平歯車に置き換えたときの基礎円の半径[mm]</param>
        /// <param name="ha1">ピニオンの大端歯先高さ[mm]</param>
        /// <param name="rv2">ホイールの向かい合った平歯車に置き換えたときに基町円直径[mm]</param>
        /// <param name="rvb2">ホイールの向かい合った平歯車に置き換えたときの基礎円の半径[mm]</param>
        /// <param name="ha2">ホイールの大端歯先高さ[mm]</param>
        /// <param name="av">かみあい中心距離[mm]</param>
        /// <param name="alpha">基礎円ねじれ角[mm]</param>
        /// <param name="m">直歯車の大端モジュール[mm]</param>
        /// <param name="alphawt">基礎円ねじれ角[mm]</param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ (17.47)</remarks>
        internal static double Ba_Epsiv(double rv1, double rvb1, double ha1, 
                                        double rv2, double rvb2, double ha2, 
                                        double av, double alpha, double m, 
                                        double alphawt)
        {
            // Each root is the path length from the pitch point to the tip circle. It is NaN if
            // the tip radius rv + ha is smaller than rvb.
            double st1 = System.Math.Sqrt(
                          System.Math.Pow(rv1 + ha1, 2) -
                          System.Math.Pow(rvb1, 2));

            double st2 = System.Math.Sqrt(
                          System.Math.Pow(rv2 + ha2, 2) -
                          System.Math.Pow(rvb2, 2));

            // The denominator π m cos α is the base pitch. alpha and alphawt are in radians.
            double result = (st1 + st2 - av * System.Math.Sin(alphawt)
                            )
                            / (
                            System.Math.PI
                            * m
                            * System.Math.Cos(alpha));

            return result;
        }


        /// <summary>
        /// 相当極歯の最大ころ径及びその点の歯たけを計算する
        /// </summary>
        /// <param name="m">直歯車の大端モジュール[mm]</param>
        /// <param name="zv">等価に置換したときの直歯車の歯数[-]</param>
        /// <param name="rv">等価に置換したときの直歯車のピッチ円直径[mm]</param>
        /// <param name="ha">大端歯先高さ[mm]</param>
        /// <returns>最大転がり疲れ強さを計算するポイント計算用配列</returns>
        /// <remarks>Ref: Ved(1)/ (17.60-17.61)</remarks>
        internal static void Th_Sbar(double m, double zv, double rv, double ha,
                                     ref double[] hsbar)
        {
            // π / (2 zv) is half the angular tooth thickness at the pitch circle.
            double rad = ((System.Math.PI / 2) / zv);

            // Chordal addendum is the addendum plus the arc rise rv (1 − cos).
            double _ha = ha
                        +
                        rv * (1 - System.Math.Cos(rad));

            // E.g. zv = 22.36 and m = 3 give 4.707 mm of chord against 4.712 mm of arc. hsbar must
            // hold at least 2 elements.
            double _s = zv
                        * m * System.Math.Sin(rad);

            // =============================================
            hsbar[0] = _ha;
            hsbar[1] = _s;
        }


        /// <summary>
        /// 噛み合い位置での弧歯厚を計算する。
        /// </summary>
        /// <param name="s">弧歯厚ｓの大きな方[mm]</param>
        /// <param name="delta">大端円すい角[deg]</param>
        /// <returns>噛み合い位置での弧歯厚ｓ</returns>
        /// <remarks>Ref: Ved(1)/ (17.64)</remarks>
        internal static double De_S(double s, double delta)
        {
            double result = s + delta;

            return result;
        }


        /// <summary>
        /// 相当直歯車のモジュールが異なる場合に基準位置以外での歯厚を求める
        /// </summary>
        /// <param name="s"></param>
        /// <param name="m"></param>
        /// <param name="mm"></param>
        /// <returns>対受位置以外での歯厚ｓ''</returns>
        /// <remarks>Ref: Ved(1)/ (17.65)</remarks>
        internal static double De_Sm(double _s, double m, double mm)
        {
            // Thickness scales with the module ratio, e.g. mm / m = 0.851 reduces 4.712 to 4.010.
            double result = _s * (mm / m);

            return result;
        }


        /// <summary>
        /// 相当直歯車のモジュールが異なる場合に基準位置での歯厚を求める
        /// </summary>
        /// <param name="zv"></param>
        /// <param name="sbar"></param>
        /// <param name="delta"></param>
        /// <returns>対受位置以外での歯厚s</returns>
        /// <remarks>Ref: Ved(1)/ (17.66)</remarks>
        internal static double De_Sbar(double zv, double sbar, double delta)
        {
            double result = sbar + delta * System.Math.Cos(System.Math.PI / (2 * zv));

            return result;
        }


        /// <summary>
        /// 大端圧力角を求める。
        /// </summary>
        /// <param name="a">大端圧力角[deg]</param>
        /// <param name="delta">大端円すい角[deg]</param>
        /// <returns>大端圧力角</returns>
        /// <remarks>Ref: Ved(1)/ (17.70-17.70)</remarks>
        internal static double De_A(double a, double delta)
        {
            double result = a + delta;

            return result;
        }


        /// <summary>
        /// デルタAの平均を求める。
        /// </summary>
        /// <param name="deltaA1"></param>
        /// <param name="deltaA2"></param>
        /// <param name="DELTA1"></param>
        /// <param name="DELTA2"></param>
        /// <returns>デルタAの平均</returns>
        /// <remarks>Ref: Ved(1)/ (17.71)</remarks>
        internal static double De_DeltaAv(double deltaA1, double deltaA2,
                                        double DELTA1, double DELTA2)
        {
            // Each thickness change is weighted by the sine of its cone angle, in radians.
            double result = deltaA1 * System.Math.Sin(DELTA1) + deltaA2 * System.Math.Sin(DELTA2);

            return result;
        }



        /// <summary>
        /// 補正した基礎ラック歯たけを求める。
        /// </summary>
        /// <param name="deltaAv">デルタAv[mm]</param>
        /// <param name="c"></param>
        /// <returns>補正した基礎ラック歯たけ</returns>
        /// <remarks>Ref: Ved(1)/ (17.72)</remarks>
        internal static double De_C(double deltaAv, double c)
        {
            double result = c + deltaAv;

            return result;
        }



        /// <summary>
        /// 補正した基礎ラック歯かみあい歯たけを求める。
        /// </summary>
        /// <param name="deltaAv"></param>
        /// <param name="hw"></param>
        /// <returns>補正した基礎ラック歯かみあい歯たけ</returns>
        /// <remarks>Ref: Ved(1)/ (17.73)</remarks>
        internal static double De_Hw(double deltaAv, double hw)
        {
            double result = hw - deltaAv;

            return result;
        }



        /// <summary>
        /// 補正した軸中心距離を計算する。
        /// </summary>
        /// <param name="deltaAv"></param>
        /// <param name="av"></param>
        /// <returns>補正した軸中心距離</returns>
        /// <remarks>Ref: Ved(1)/ (17.74-17.75)</remarks>
        internal static double De_Av(double deltaAv, double av)
        {
            double result = av + deltaAv;

            return result;
        }


        /// <summary>
        /// 補正した等価に置換したときの基礎円の圧力角を求める。
        /// </summary>
        /// <param name="_av"></param>
        /// <param name="rbv1"></param>
        /// <param name="rbv2"></param>
        /// <returns>補正した等価に置換したときの圧力角</returns>
        /// <remarks>Ref: Ved(1)/ (17.76)</remarks>
        internal static double De_Alphawv(double _av, double rbv1, double rbv2)
        {
            // Acos returns NaN when rbv1 + rbv2 exceeds _av, and 0 when they are equal.
            double result = System.Math.Acos((rbv1 + rbv2) / _av);

            return result;
        }


        /// <summary>
        /// 等価に置換したときの，平歯車に換算した場合の2円筒の半径を求める。
        /// </summary>
        /// <param name="_av"></param>
        /// <param name="alphawt"></param>
        /// <param name="zv"></param>
        /// <param name="_rwv1"></param>
        /// <param name="_rwv2"></param>
        /// <returns>Ri’と Rj’</returns>
        /// <remarks>Ref: Ved(1)/ (17.77-17.78)</remarks>
        internal static void De_Rwv(double zv1, double zv2,
                                    double _av, ref double[] rwv)
        {
            // The centre distance is split in the tooth-count ratio, e.g. 100 with zv 22.36 and
            // 89.44 gives 20 and 80. zv1 + zv2 must be non-zero, and rwv must hold at least 2
            // elements.
            double result1 = _av * (zv1 / (zv1 + zv2));
            double result2 = _av * (zv2 / (zv1 + zv2));

            rwv[0] = result1;
            rwv[1] = result2;
        }


        /// <summary>
        /// 等価した直歯車のねじれ角を計算する。
        /// </summary>
        /// <param name="dwv"></param>
        /// <param name="delta"></param>
        /// <returns>Ri’と Rj’</returns>
        /// <remarks>Ref: Ved(1)/ (17.77-17.78)</remarks>
        internal static double De_Dw(double _dwv, double delta)
        {
            double result = _dwv * System.Math.Cos(delta);

            return result;
        }


        /// <summary>
        /// 等価した直歯車の大端有効径を計算する。
        /// </summary>
        /// <param name="dw"></param>
        /// <param name="delta"></param>
        /// <param name="bw"></param>
        /// <returns>等価した直歯車の大端有効径</returns>
        /// <remarks>Ref: Ved(1)/ (17.78)</remarks>
        internal static double De_Dmw(double _dw, double delta, double bw)
        {
            double result = _dw - bw * System.Math.Sin(delta);

            return result;
        }


        /// <summary>
        /// 等価した直歯車の大端有効歯厚を求める。
        /// </summary>
        /// <param name="alphav"></param>
        /// <param name="_alphawv"></param>
        /// <param name="dv"></param>
        /// <param name="dwv"></param>
        /// <param name="stv"></param>
        /// <returns>等価した直歯車の大端有効歯厚</returns>
        /// <remarks>Ref: Ved(1)/ (17.78-17.79)</remarks>
        internal static double De_Swv(double alphav, double _alphawv,
                                     double dv, double _dwv,
                                     double stv)
        {
            // Involute thickness transfer to the operating diameter. Both angles are in radians.
            double result = _dwv * (stv / dv 
                          + GCalcu.calcuInvolute(alphav)
                          - GCalcu.calcuInvolute(_alphawv));

            return result;
        }


        /// <summary>
        /// かみあい位置の余裕を計算する。
        /// </summary>
        /// <param name="deltaSwv1"></param>
        /// <param name="deltaSwv2"></param>
        /// <param name="deltaAv"></param>
        /// <param name="_alphawv"></param>
        /// <param name="_c1"></param>
        /// <param name="_c2"></param>
        /// <param name="j"></param>
        /// <remarks>Ref: Ved(1)/ (17.80-17.82)</remarks>
        internal static void De_J(double deltaSwv1, double deltaSwv2, 
                                  double deltaAv, double _alphawv,
                                  double _c1, double _c2,
                                  ref double[] j)
        {
            // 17.80
            // e1 + e2 - deltaAv
            double ss1 = -deltaSwv1 + -deltaSwv2;

            // 17.81
            double ss2 = ss1 * System.Math.Cos(_alphawv);
            // _alphawv = 0 makes this division infinite.
            double _c3 = ss2 / (
                        2 * System.Math.Sin(_alphawv));

            // 17.82
            double _c4 = 2 * System.Math.Sin(_alphawv) * deltaAv;
            double _c5 = _c4 / System.Math.Cos(_alphawv);

            double _c6 = deltaAv;

            // 17.80
            double jt = ss1 + _c5;
            double jrv = ss2 + _c4;

            // min(C3, C1)
            double srv = _c3 + _c6;

            // srv ends as the smallest of _c3 + _c6, _c1 and _c2.
            if (srv > _c1)
            {
                srv = _c1;
            }

            // min(srv, C2)
            if (srv > _c2)
            {
                srv = _c2;
            }

            // ===
            j[0] = jt;
            j[1] = jrv;
            j[2] =srv;
        }


        /// <summary>
        /// 実歯車上歯たけ位置における滑り量を求める
        /// </summary>
        /// <param name="jt"></param>
        /// <param name="_dw1"></param>
        /// <param name="_dw2"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ (17.83-17.84)</remarks>
        internal static void De_Jtheta(double jt,
                                     double _dw1, double _dw2,
                                     ref double[] j)
        {
            // π cancels, leaving 2 jt / dw in radians, e.g. jt = 0.1 with dw = 60 gives 0.00333. j
            // must hold at least 2 elements.
            double _jt1 = 2 * System.Math.PI * jt
                        / (System.Math.PI * _dw1);
            double _jt2 = 2 * System.Math.PI * jt
                        / (System.Math.PI * _dw2);
            // ================
            j[0] = _jt1;
            j[1] = _jt2;
        }


        /// <summary>
        /// 噛み合い位置における歯先円上の滑り量を求める。
        /// </summary>
        /// <param name="jrv"></param>
        /// <param name="DELTA1"></param>
        /// <param name="DELTA2"></param>
        /// <param name="j"></param>
        /// <remarks>Ref: Ved(1)/ (17.85-17.88)</remarks>
        internal static void De_Jrx(double jrv,
                                    double DELTA1, double DELTA2,
                                    ref double[] j)
        {
            // ＊ open->approachの場合
            double jrva = jrv / System.Math.Cos(DELTA1);
            // A cone angle of π/2 makes the cos divisions infinite, and 0 makes the sin divisions
            // infinite. j must hold at least 4 elements.
            double jrvb = jrv / System.Math.Cos(DELTA2);

            // =====
            double jrda = jrv / System.Math.Sin(DELTA1);
            double jrdb = jrv / System.Math.Sin(DELTA2);

            // ===============================
            j[0] = jrva;
            j[1] = jrvb;
            j[2] = jrda;
            j[3] = jrdb;
        }



        /// <summary>
        /// 運転条件を計算する
        /// </summary>
        /// <param name="nIn">機械入力回転数[/min]</param>
        /// <param name="zIn">入力軸の歯数</param>
        /// <param name="zOut">出力軸の歯数</param>
        /// <returns>運転条件</returns>
        /// <remarks>Ref: Ved(1)/ 注１） 22．運転最高速度，及び機械損失計算</remarks>
        internal static double Dr_N(double nIn, double zIn, double zOut)
        {
            // Output speed scales by the tooth ratio, e.g. 1500 × 20 / 40 = 750 /min.
            double result = nIn * zIn / zOut;
            return result;
        }



        /// <summary>
        /// 運転条件を計算する
        /// </summary>
        /// <param name="nIn"></param>
        /// <param name="dwIn"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ 注１） 22．運転最高速度，及び機械損失計算</remarks>
        internal static double Dr_Vw(double nIn, double dwIn)
        {
            // Revolutions per second times circumference; with dwIn in mm, e.g. 1500 /min at 60 mm
            // gives 4712 mm/s.
            double result = nIn / 60 * System.Math.PI * dwIn;
            return result;
        }



        /// <summary>
        /// かさ歯車まわりの力を求める。
        /// </summary>
        /// <param name="tIn"></param>
        /// <param name="dmw1"></param>
        /// <param name="alphaw"></param>
        /// <param name="DELTA1"></param>
        /// <param name="DELTA2"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ 22．運転最高速度，及び機械損失計算</remarks>
        internal static void Dr_F(double tIn, double dmw1, double alphaw,
                             double DELTA1, double DELTA2, ref double[] f)
        {
            // Torque over mean pitch radius, e.g. 10000 N·mm on a 50 mm diameter gives 400 N. f
            // must hold at least 5 elements.
            double ft = tIn / (dmw1 / 2);
            double ftr1 = ft * System.Math.Tan(alphaw) * System.Math.Sin(DELTA1);
            double ftr2 = ft * System.Math.Tan(alphaw) * System.Math.Sin(DELTA2);
            double ftd1 = ft * System.Math.Tan(alphaw) * System.Math.Cos(DELTA1);
            double ftd2 = ft * System.Math.Tan(alphaw) * System.Math.Cos(DELTA2);

            // ================
            f[0] = ft;
            f[1] = ftr1;
            f[2] = ftr2;
            f[3] = ftd1;
            f[4] = ftd2;
        }



        /// <summary>
        /// Tooth efficiency, e.g. mu = 0.05 with 20 and 40 teeth gives 1 − 0.115 × 0.075 = 0.9914.
        /// t1 must be non-zero, and effi must hold at least 3 elements.
        /// </summary>
        internal static void Dr_Effi(double mu, double z1, double z2, double t1, double ds, double fwx, double fwr, ref double[] effi)
        {
            // Ved(1)/ (22.3 - 22.9)
            double  effiZ = 1 - 2.3 * mu * (1 / z1 + 1 / z2);

            double  dwx = mu * fwx
                        * (ds / 2)
                        * (effiZ);

            double  dwr = mu * fwr
                        * (ds / 2)
                        * (effiZ);
            
                    // 22.8 
            double  dw = (dwx + dwr) * 2;

            // Nothing is clamped, so a loss dw above t1 makes the efficiency negative.
            double  effiT2 = (t1 - dw) / t1;

            double  effiG = effiZ * effiT2;

            // ===================================
            effi[0] = effiZ;
            effi[1] = effiT2;
            effi[2] = effiG;
        }




        /// <summary>
        /// ピニオン軸から出るトルクを計算する。
        /// </summary>
        /// <param name="tIn"></param>
        /// <param name="zIn"></param>
        /// <param name="zOut"></param>
        /// <param name="effi"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ 機械損失計算</remarks>
        internal static double Dr_T(double tIn, double zIn, double zOut, double effi)
        {
            // E.g. 10000 × 40 / 20 × 0.98 = 19600.
            double result = tIn * zOut / zIn * (effi);
            return result;
        }



        /// <summary>
        ///歯元および歯先における滑り速度を計算する。
        ///各点の滑り速度＝軸中心距離×角速度／モジュールになる
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ 24．歯面滑り速度</remarks>
        internal static double Dr_Mm(double dm, double z)
        {
            // z = 0 gives an infinite result.
            double result = dm / z;
            return result;
        }



        /// <summary>
        /// 相当円筒歯車の部分モジュールを計算する。
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="delta"></param>
        /// <param name="alpha"></param>
        /// <param name="ha"></param>
        /// <param name="hf"></param>
        /// <param name="_dmw"></param>
        /// <returns></returns>
        /// <remarks>Ref: Ved(1)/ 30．歯面平均荷重</remarks>
        internal static void Dr_Virtualm(double dm, double delta, double alpha,
                                                    double ha, double hf, double _dmw, ref double[] vir)
        {
            // mRV is used as a diameter: the addendum and dedendum are added twice below. vir must
            // hold at least 5 elements.
            double mRV = dm / System.Math.Cos(delta);
            double rbRV = mRV * System.Math.Cos(alpha);
            double daRV = mRV + 2 * ha;
            double dfRV = mRV - 2 * hf;
            double dmRV = _dmw / System.Math.Cos(delta);

            // ========================
            vir[0] = mRV;
            vir[1] = rbRV;
            vir[2] = daRV;
            vir[3] = dfRV;
            vir[4] = dmRV;
        }

    }

}
