/*
 * Computes the tooth bending stress and the safety factor for a gear tooth from values kept in
 * private static fields. setItemValues must run first, because it fills the fields that each of
 * the three calculation methods reads. calcuToothBendingStrength and calcuToothBendingStrengthWorm
 * find the critical section width mSds, its distance mLds from the gear centre and the moment arm
 * mHF. They then derive the section modulus and the empirical factors and leave the results in
 * mSigmaf and mSF. calcuToothBendingStrengthJIS reads the same fields plus its own arguments and
 * returns its nine results in an array instead. Because every result is a static field, it keeps
 * its value until the next calculation overwrites it.
 */
using System;
using System.Windows.Forms;

namespace GearsTrain
{
    /// <summary>
    /// Class that calculates strengths including static tooth bending strength
    /// </summary>
    internal static class GCalcuStrength
    {
        // Variables
        #region mValues
        private static double mMn;
        private static double mRfc;
        private static double mAlphan;
        private static double mBeta;
        private static double mGamma;
        private static int mZ;
        private static double mD;
        private static double mDb;
        private static double mDa;
        private static double mDf;
        private static double mBw;
        private static double m_Dw;
        private static double m_St;
        private static double m_Sx;
        private static double m_Epsia;
        private static double mEpsib;
        private static double mFwt;
        private static double mFwr;
        private static double mSigmafp;


        private static double mSds;
        private static double mBds;
        private static double mLds;

        private static double mHF;
        private static double mZc;
        private static double mArea;
        private static double mYs;
        private static double mYbeta;
        private static double mSigmac;
        internal static double mSigmaf;

        // mValues for output
        internal static double mSF;

        #endregion


        /// <summary>
        /// Stores every input in the static fields used by the calculation methods. Alphan and Beta
        /// are degree values, since the calculations compare Beta with 30 and multiply both by
        /// GCalcu.toRad before any trigonometry.
        /// </summary>
        internal static void setItemValues(
            double Mn,
            double Rfc,
            double Alphan,
            double Beta,
            int Z,
            double D,
            double Db,
            double Da,
            double Df,
            double Bw,
            double _Dw,
            double _St,
            double _Epsia,
            double Epsib,
            double Fwt,
            double Fwr,
            double Sigmafp
            )
        {
            mMn = Mn;

            mRfc = Rfc;
            // Check for mRfc
            if (mRfc < 0.1 && mRfc != 0)
            {
                // An Rfc of 0 selects the sharp-corner formulas in the calculations, so only
                // values of 0 or at least 0.1 pass. For example, 0.05 throws, while 0 and 0.1
                // pass. mMn has already been assigned when this throws, but the later fields keep
                // their earlier values.
                throw new Exception("歯底すみ肉半径係数は 0 又は 0.1 以上でなくてはなりません。" 
                            + Environment.NewLine 
                            + "入力値を見直してください。");
            }

            mAlphan = Alphan;
            // mGamma receives the same value as mBeta; the worm calculation reads mGamma where the
            // other paths read mBeta.
            mBeta = Beta;
            // Ved Ref
            mGamma = Beta;

            mZ = Z;
            mD = D;
            mDb = Db;
            mDa = Da;
            mDf = Df;
            mBw = Bw;
            m_Dw = _Dw;

            // m_Sx receives the same thickness as m_St; only the worm calculation reads m_Sx.
            m_St = _St;
            // Ved Ref
            m_Sx = _St;

            m_Epsia = _Epsia;
            mEpsib = Epsib;
            mFwt = Fwt;
            mFwr = Fwr;
            mSigmafp = Sigmafp;
        }


        internal static void calcuToothBendingStrength()
        {
            #region
            // Transverse pressure angle in radians, from tan αt = tan αn / cos β. For example, αn
            // = 20° with β = 0 gives 20°.
            double alphawt = Math.Atan(Math.Tan(mAlphan * GCalcu.toRad) / Math.Cos(mBeta * GCalcu.toRad));
            double r1 = mRfc * mMn;
            // dummyS is the tooth thickness carried down to the base circle: db·(s/d + inv αt).
            double dummyS = mDb * (m_St / mD + GCalcu.calcuInvolute(alphawt));
            // The division by π·mDb and the multiplication by π cancel to dummyS/mDb. This is half
            // of the angle that the base-circle thickness subtends. For example, dummyS = 10 and
            // mDb = 100 give 0.1 rad.
            double phiProvisional = dummyS / (Math.PI * mDb) * Math.PI;


            // (1) -11 mRfc = 0
            #region
            double phiS;
            double mr;
            double inv_alphar, alphar;

            // (2)-(3)
            double Rc;
            double my;
            double inv_leta, leta;
            double mh;
            double x1, x2, x3;
            double x4, x5, x6;
            double Ny, Upsilon;
            double DELTA_Upsilon;
            double photS;

            // (9)
            if (mRfc == 0)
            {
                #region
                // When the root circle lies inside the base circle, the section sits on the root
                // circle at the half-angle. The chord 2·(df/2)·sin φ is scaled by cos β to a
                // normal section, and mLds is the section's distance from the centre.
                if (mDf <= mDb)
                {
                    // (9-1)
                    mSds = mDf / 2 * Math.Sin(phiProvisional)
                            * 2 * Math.Cos(mBeta * GCalcu.toRad);
                    mLds = mDf / 2 * Math.Cos(phiProvisional);
                }
                else
                {
                    // (9-2)
                    mr = mDf / 2;

                    // (9-2-1)
                    alphar = Math.Acos((mDb / 2) / mr);

                    // Outside the base circle, the involute of the pressure angle at the root
                    // radius is subtracted from the half-angle before the chord and distance are
                    // taken.
                    inv_alphar = GCalcu.calcuInvolute(alphar);

                    mSds = mr * Math.Sin(phiProvisional - inv_alphar)
                            * 2 * Math.Cos(mBeta * GCalcu.toRad);
                    mLds = mr * Math.Cos(phiProvisional - inv_alphar);
                }
                #endregion
            }
            else
            {
                #region
                // (2)-1
                phiS = phiProvisional + 30 * GCalcu.toRad;

                // (2)-3
                Rc = mDf / 2 + r1;

                // (2)-2
                my = -Math.Asin(r1 / Rc);

                // x3 is the radial position of the fillet centre projected onto the reference
                // axis. Whether it falls inside the base radius picks which construction locates
                // the fillet.
                x3 = Rc * Math.Cos(my);

                if (x3 <= mDb / 2)
                {
                    // (2)-(1-1)
                    // Instead of JIS standard
                    x1 = Rc * Math.Cos(my);
                    x2 = Rc * Math.Sin(my);

                    x4 = x1 - r1 * Math.Sin(phiS);
                    x5 = x2 + r1 * Math.Cos(phiS);

                    // x4 and x5 are the coordinates of the fillet point, offset r1 from the fillet
                    // centre at angle phiS. photS is that point's polar angle and x6 is its
                    // radius.
                    photS = Math.Atan(x5 / x4);

                    x6 = x4 / Math.Cos(photS);
                }
                else
                {
                    // (2)-(1-2) 
                    // Reference: Ved(2)
                    Rc = mDf / 2 + r1;

                    // (2)
                    mh = Math.Sqrt(Math.Pow(Rc, 2) - Math.Pow(mDb / 2, 2));
                    // mh is the tangent length from the fillet centre to the base circle. Upsilon
                    // rotates the fillet centre by the involute of leta before the same 30° fillet
                    // point is built.
                    my = mh - r1;

                    Ny = Math.Sqrt(Math.Pow(mDb / 2, 2) + Math.Pow(my, 2));
                    leta = Math.Atan(my / (mDb / 2));

                    inv_leta = GCalcu.calcuInvolute(leta);
                    Upsilon = leta + inv_leta - Math.Asin(mh / Rc);

                    // (2)-(1-2)-~(7)
                    x1 = Rc * Math.Cos(Upsilon);
                    x2 = Rc * Math.Sin(Upsilon);

                    x4 = x1 - r1 * Math.Sin(phiS);
                    x5 = x2 + r1 * Math.Cos(phiS);

                    photS = Math.Atan(x5 / x4);

                    x6 = x4 / Math.Cos(photS);                                
                }

                // The section half-angle is measured from the fillet point to the tooth
                // centreline. The width is 2·x6·sin Δ·cos β and the distance is x6·cos Δ.
                DELTA_Upsilon = phiProvisional - photS;
                mSds = x6 * Math.Sin(DELTA_Upsilon)
                        * 2 * Math.Cos(mBeta * GCalcu.toRad);

                mLds = x6 * Math.Cos(DELTA_Upsilon);
                #endregion
            }
            #endregion



            // (12~)
            double m_Dw1 = m_Dw / 2 - mLds;
            // This distance is measured from the section to the tip circle, and m_Dw1 is measured
            // from the section to the working circle.
            double mDa1 = mDa / 2 - mLds;
            #region
            // The load height depends on the contact ratio. At 1 or below it is at the tip, at 2
            // or above it is at the working circle, and between them it is interpolated linearly.
            // For example, mDa1 = 6, m_Dw1 = 4 and m_Epsia = 1.5 give 6 − 2·0.5 = 5.
            if (m_Epsia <= 1)
            {
                mHF = mDa1;
            }
            else if (m_Epsia >= 2)
            {
                mHF = m_Dw1;
            }
            else
            {
                mHF = mDa1 - (mDa1 - m_Dw1) * (m_Epsia - 1);
            }
            #endregion




            // (13) -17
            if (mBeta <= 30)
            {
                // The effective face width uses the helix angle capped at 30°. For example, β = 40
                // gives mBw/cos 30°.
                mBds = mBw / Math.Cos(mBeta * GCalcu.toRad);
            }
            else
            {
                mBds = mBw / Math.Cos(30 * GCalcu.toRad);
            }

            // (18) -19
            mZc = mBds * Math.Pow(mSds, 2) / 6;
            // mZc is the rectangular section modulus b·s²/6, and mArea is b·s, which is later used
            // for the compressive part of the stress.
            mArea = mBds * mSds;

            // (20)
            double dummyA, dummyB, dummyC;
            if (mRfc == 0)
            {
                #region
                // The stress concentration factor for a sharp root depends only on s/h and the
                // tooth count.
                mYs = Math.Pow(mSds / mHF, 0.18) + 1.236 * Math.Pow(mZ, 0.35);
                #endregion
            }
            else
            {
                #region
                // (8-1)
                dummyA = 21.8 * Math.Pow(mRfc, 2) - 26.842 * mRfc + 7.9419;
                // With a fillet, the coefficients come from polynomials in mRfc. The factor also
                // gains the term (s/2r1)^0.462, which needs r1 to be nonzero; the Rfc check in
                // setItemValues ensures that.
                dummyB = 0.2082 * Math.Pow(mRfc, 2) + 0.1091 * mRfc;
                dummyC = 0.171 * dummyA * Math.Pow(mZ, dummyB);

                mYs = Math.Pow(mSds / (2 * r1), 0.462) * Math.Pow(mSds / mHF, 0.18) + dummyC;
                #endregion
            }




            // (21)
            double e;
            e = mEpsib;
            // The overlap ratio is capped at 1. The helix factor then falls linearly with β, which
            // is itself capped at 30°. For example, e = 1 and β = 15 give 1 − 15/117.5 ≈ 0.872.
            if (e > 1)
            {
                e = 1;
            }

            if (mBeta <= 30)
            {
                mYbeta = 1 - e * mBeta / 117.5;
            }
            else
            {
                mYbeta = 1 - e * 30 / 117.5;
            }

            // (22~24)
            mSigmac = mFwr / mArea;
            double K = mFwt;
            // The result is the bending stress Fwt·HF/Zc·Ys·Yβ minus the compressive stress Fwr/A.
            // mSF divides the allowable stress mSigmafp by it, so a larger mSF means more margin.
            mSigmaf = K * mHF / mZc * mYs * mYbeta - mSigmac;
            mSF = mSigmafp / mSigmaf;
            #endregion
        }


        /// <summary>
        /// Follows the same steps as calcuToothBendingStrength, except that the critical section
        /// comes from the axial thickness m_Sx and the angle mGamma.
        /// </summary>
        internal static void calcuToothBendingStrengthWorm()
        {
            #region
            double alphat = Math.Atan(Math.Tan(mAlphan * GCalcu.toRad) / Math.Cos(mGamma * GCalcu.toRad));
            double r1 = mRfc * mMn;
            // Widens the axial thickness from the reference diameter down to the root by
            // 2·((d−df)/2)·tan αt. For example, d − df = 2 with tan αt = 0.364 adds 0.728.
            double dummy_s1 = ((mD - mDf) / 2) * Math.Tan(alphat) * 2 + m_Sx;

            // (8) mRfc = 0
            #region
            double aroundY, y;
            double x1, x2, x3;  // x1 - r1, x2 + r1
            double x4, x5, x6;  // x4/cos(aroundY)
            // For a sharp root, the width is the thickness scaled by cos γ. mLds is the distance
            // from the centre to that chord on the root circle: √((df/2)² − (s/2)²).
            if (mRfc == 0)
            {
                // (8)-1
                mSds = dummy_s1 * Math.Cos(mGamma * GCalcu.toRad);

                // (8)-2
                mLds = Math.Sqrt(Math.Pow(mDf / 2, 2) - Math.Pow(mSds / 2, 2));
            }
            else
            {
                // (2)-1-1
                x1 = r1;
                x3 = x1 - r1 * Math.Sin(alphat);
                x2 = x3 * Math.Tan(alphat);
                x4 = x2 - r1 * Math.Cos(alphat);

                // (2)-1-2
                x5 = x4 + r1 * Math.Cos(30 * GCalcu.toRad);
                x6 = x1 - r1 * Math.Sin(30 * GCalcu.toRad);
                aroundY = dummy_s1 / 2;
                // The fillet reduces the half-thickness by x5, the offset of the 30° tangent point
                // from the flank. The full width is twice what remains, and mLds is later pushed
                // out by x6.
                y = (aroundY - x5) * 2;

                // (1)
                mSds = y * Math.Cos(mGamma * GCalcu.toRad);

                // (2)-2-1
                mLds = Math.Sqrt(Math.Pow(mDf / 2, 2) - Math.Pow(mSds / 2, 2)) + x6;
            }
            #endregion


            // (9) -10
            double m_Dw1 = m_Dw / 2 - mLds;
            double ma1 = mDa / 2 - mLds;

            #region
            if (m_Epsia <= 1)
            {
                mHF = ma1;
            }
            else if (m_Epsia >= 2)
            {
                mHF = m_Dw1;
            }
            else
            {
                mHF = ma1 - (ma1 - m_Dw1) * (m_Epsia - 1);
            }
            #endregion




            // (11)-14
            if (mGamma <= 30)
            {
                mBds = mBw / Math.Cos(mBeta * GCalcu.toRad);
            }
            else
            {
                mBds = mBw / Math.Cos(30 * GCalcu.toRad);
            }

            // (15)-16
            mZc = mBds * Math.Pow(mSds, 2) / 6;
            mArea = mBds * mSds;

            // (17)
            double dummyA, dummyB, dummyC;
            if (mRfc == 0)
            {
                mYs = Math.Pow(mSds / mHF, 0.18) + 1.236 * Math.Pow(mZ, 0.35);
            }
            else
            {
                dummyA = 21.8 * Math.Pow(mRfc, 2) - 26.842 * mRfc + 7.9419;
                dummyB = 0.2082 * Math.Pow(mRfc, 2) + 0.1091 * mRfc;
                dummyC = 0.171 * dummyA * Math.Pow(mZ, dummyB);

                mYs = Math.Pow(mSds / (2 * r1), 0.462) * Math.Pow(mSds / mHF, 0.18) + dummyC;
            }




            // (18)
            double e;
            e = mEpsib;
            if (e > 1)
            {
                e = 1;
            }

            if (mBeta <= 30)
            {
                mYbeta = 1 - e * mBeta / 117.5;
            }
            else
            {
                mYbeta = 1 - e * 30 / 117.5;
            }

            // (19)~(21)
            mSigmac = mFwr / mArea;
            double K = mFwt;
            mSigmaf = K * mHF / mZc * mYs * mYbeta - mSigmac;
            mSF = mSigmafp / mSigmaf;
            #endregion
        }



        /// <summary>
        /// calcuToothBendingStrengthJIS
        /// </summary>
        internal static void calcuToothBendingStrengthJIS(
            double hfc,
            double x,
            double h,
            double alphawt,

            ref double[] array
            )
        {
            // The neutral starting values are overwritten below. The nine results go to array in a
            // fixed order: sF, r, wB, yS, yB, yFAlpha, y, sigmaF, sigmaFP.
            double sF = 0;
            double r = 0;
            double wB = 1;
            double yS = 1;
            double yFAlpha = 1;
            double y = 1;
            double yB = 1;

            double sigmaFP = 0;
            double sigmaF = 0;

            // Functions
            // Normal
            double alpha = mAlphan * GCalcu.toRad;
            double beta = mBeta * GCalcu.toRad;

            // eps_alpha holds the angle whose sine is sin β·cos αn. Its cosine squared converts
            // the tooth count and contact ratio to those of the virtual spur gear Z_N and
            // e_alpha_N.
            double eps_alpha = Math.Acos(Math.Sqrt(1 - Math.Pow(Math.Sin(beta) * Math.Cos(alpha), 2)));   // Solved
            double Z_N = mZ / (Math.Pow(Math.Cos(eps_alpha), 2) * Math.Cos(beta));
            double e_alpha_N = m_Epsia / Math.Pow(Math.Cos(eps_alpha), 2);

            double dw_temp = mD / Math.Pow(Math.Cos(eps_alpha), 2);
            double mn = mMn;
            double cosAlpha_ = Math.Cos(alpha);
            double dmw_temp = dw_temp * Math.Cos(alpha);
            double da_temp = dw_temp + mDa - mD;
            double suu_temp = Math.Sqrt(Math.Pow(da_temp / 2, 2) - Math.Pow(dmw_temp / 2, 2));
            double ds_temp = Math.PI * mD * Math.Cos(beta) * Math.Cos(alpha) / mZ * (e_alpha_N - 1);
            // da_ is the diameter of the point that lies (e_alpha_N − 1) normal base pitches
            // inward from the tip along the line of action. alpha_a_ is the pressure angle at that
            // point.
            double da_ = 2 * Math.Sqrt(Math.Pow((suu_temp - ds_temp), 2) + Math.Pow(dmw_temp / 2, 2));
            double alpha_a_ = Math.Acos(dmw_temp / da_);

            // gamma is the tooth half-angle at da_, and beta_S is the load direction angle used in
            // r and wB.
            double gamma = (Math.PI / 2 + 2 * x * Math.Tan(alpha)) / Z_N + GCalcu.calcuInvolute(alpha) - GCalcu.calcuInvolute(alpha_a_);
            double beta_S = alpha_a_ - gamma;

            // Tooth thickness
            double hfc_m = hfc * mMn;
            double rf_m = mRfc * mMn;
            double sSSigma_temp = Math.PI / 4 * mMn - hfc_m * Math.Tan(alpha) - (1 - Math.Sin(alpha)) * rf_m / Math.Cos(alpha);
            double hG = rf_m / mMn - hfc_m / mMn + x;
            double beta_ = 2 / Z_N * (Math.PI / 2 - sSSigma_temp / mMn) - Math.PI / 3;

            // Iteration:
            double beta1 = Math.PI / 6;
            double delta_beta = Math.PI / 12;
            while (true)
            {
                // Solves 2hG/Z_N·tan β1 − beta_ − β1 = 0, starting at π/6 with a step of π/12. A
                // positive residual moves β1 up by the step. A negative residual steps back,
                // halves the step and moves forward by the half. The loop stops once the residual
                // is within ±9e-8.
                double func = 2 * hG / Z_N * Math.Tan(beta1) - beta_ - beta1; // = dS
                if (func > -0.00000009 && func < 0.00000009)
                {
                    break;
                }

                if (func > 0)
                {
                    beta1 = beta1 + delta_beta;
                }
                else if (func < 0)
                {
                    beta1 = beta1 - delta_beta;
                    delta_beta = delta_beta / 2;
                    beta1 = beta1 + delta_beta;
                }
            }

            // sF is the critical section thickness at the converged β1, scaled back to millimetres
            // by mMn.
            sF = mMn * ( Z_N * Math.Sin(Math.PI /3 /* = pi/3 */ - beta1)
                        + Math.Sqrt(3) * (hG / Math.Cos(beta1) - rf_m / mMn) );


            // r
            double func2 = Math.Cos(gamma) - Math.Sin(gamma) * Math.Tan(beta_S);
            double func3 = hG / Math.Cos(beta1) - rf_m / mMn;
            // r is the moment arm of the load at da_, measured to the critical section.
            r = mMn / 2 * (func2 * da_ / mMn  - Z_N * Math.Cos(Math.PI /3 - beta1) 
                     - func3 );


            // wB
            double func4 = (Math.Cos(beta1) * (Z_N * Math.Pow(Math.Cos(beta1), 2) - 2 * hG));
            // Ag is the fillet curvature radius at the critical point, which is used for the
            // sF/(2Ag) ratio of yS.
            double Ag = mMn * (rf_m / mMn + 2 * Math.Pow(hG, 2) / func4 );

            // The form factor uses the alphawt argument as degrees, since it is multiplied by
            // GCalcu.toRad.
            wB = 6 * r / mMn * Math.Cos(beta_S)
                    / (Math.Pow(sF / mMn, 2) * Math.Cos(alphawt * GCalcu.toRad));

            // yS
            double func5 = sF / r;
            double func6 = sF / (2 * Ag);
            // The stress correction applies only when sF/(2Ag) lies in [1, 8); otherwise yS stays
            // 1.
            if (func6 >= 1 && func6 < 8)
            {
                double func7 = 1 / (1.21 + 2.3 / func5);
                yS = (1.2 + 0.13 * func5) * Math.Pow(func6, func7);
            }
            else
            {
                yS = 1;
            }


            // yB
            double eps_beta = mEpsib;
            if (eps_beta > 1)
            {
                eps_beta = 1;
            }
            // The overlap ratio is capped at 1. Unlike the other methods, β here has no 30° cap.
            yB = 1 - eps_beta * mBeta / 120;

            // yFAlpha
            if (mRfc == 0)
            {
                // yFAlpha is chosen by Rfc band: 0, up to 0.15, up to 0.25, up to 0.34, and above.
                // For example, Rfc = 0.2 uses the 4.11 coefficient.
                yFAlpha = 7.94 * Math.Pow(mZ, -0.254);
            }
            else if (mRfc <= 0.15)
            {
                yFAlpha = 5.73 * Math.Pow(mZ, -0.239);
            }
            else if (mRfc <= 0.25)
            {
                yFAlpha = 4.11 * Math.Pow(mZ, -0.232);
            }
            else if (mRfc <= 0.34)
            {
                yFAlpha = 2.84 * Math.Pow(mZ, -0.194);
            }
            else
            {
                yFAlpha = 2.38 * Math.Pow(mZ, -0.188);
            }


            // Y
            double HG = mMn * 2;
            // H is the ratio of 2·mn to the argument h. Between 0.4 and 1.4 the factor uses the
            // log formula, and at 1.4 or above it is 1.
            double H = HG / h;

            if (H > 0.4 && H < 1.4)
            {
                y = 0.276 * Math.Log(52.9 / H, Math.E);
            }
            else if (H >= 1.4)
            {
                y = 1;
            }
            else
            {
                y = 0.276 * Math.Log(52.9 / H, Math.E);
                // Small H still uses the log formula, but the message box blocks the calculation
                // until the user dismisses it.
                MessageBox.Show("リム厚さが小さすぎます。");
            }


            // Bending strength
            sigmaF = mFwt / (mBw * mMn) * wB * yS * yB * yFAlpha * y;
            // sigmaFP is the allowable stress divided by the computed sigmaF, which makes it a
            // safety ratio. This method writes only to array and leaves mSigmaf and mSF unchanged.
            sigmaFP = mSigmafp / sigmaF;


            array[0] = sF;
            array[1] = r;
            array[2] = wB;
            array[3] = yS;
            array[4] = yB;
            array[5] = yFAlpha;
            array[6] = y;
            array[7] = sigmaF;
            array[8] = sigmaFP;
        }
    }
}
