/*
 * Shared helpers for the gear calculators. It holds degree/radian factors, the involute function
 * and its Newton–Raphson inverse, and width-based padding. The padding counts listed ASCII
 * characters as one column and every other character as two, so mixed-width text lines up in
 * columns.
 */
namespace GearsTrain
{
    using System;
    using System.Linq;

    /// <summary>
    ///  計算の基本クラス
    /// </summary>
    static class GCalcu
    {
        internal static double toRad = Math.PI / 180.0;       // 度からラジアンへの変換
        internal static double toDeg = 180.0 / Math.PI;       // ラジアンから度への変換

        /// <summary>
        /// インボリュート関数
        /// </summary>
        /// <param name="radAngle">角度（ラジアン）</param>
        /// <returns>インボリュート（ラジアン）</returns>
        internal static double calcuInvolute(double radAngle)
        {
            // 関数値
            double inv;

            // inv α = tan α − α; e.g. 20° (0.3491 rad) gives 0.3640 − 0.3491 ≈ 0.0149.
            inv = Math.Tan(radAngle) - radAngle;

            return inv;
        }

        /// <summary>
        ///  逆インボリュート関数
        /// </summary>
        /// <param name="inv">インボリュート（ラジアン単位の角度）</param>
        /// <returns>角度（ラジアン単位）</returns>
        internal static double calcuArcInvolute(double inv)
        {
            // ニュートンラプソン法を用いて逆関数を求める

            // 解
            double ans;

            // 新しい解
            double ansNew;

            // ループカウンタ
            int i = 0;

            // ループ用定数
            int loopCount = 100;

            // 仮の解
            ans = 1.0;

            // 解を求める
            for (; i < loopCount; i++)
            {
                // ニュートンラプソン法より近似解を求める
                ansNew = ans + (inv - (Math.Tan(ans) - ans)) / (Math.Pow(Math.Tan(ans), 2.0));

                // 小数点12桁まで一致した時は近似解が出せたものとする。
                string strA = ans.ToString("F12");
                // The derivative of tan θ − θ is tan²θ, the divisor of the step above. Convergence
                // is judged by comparing the two estimates formatted to 12 decimals. If an
                // estimate becomes NaN, both strings read the same and the loop exits early, so
                // NaN is returned instead of the exception below.
                string strB = ansNew.ToString("F12");
                if (strA.Equals(strB))
                {
                    break;
                }

                // 解を更新する
                ans = ansNew;
            }

            // 近似解が求まらない場合は例外を発生させる
            if (i >= loopCount)
            {
                // Reached only after 100 steps pass with no two successive estimates matching at
                // 12 decimals, for example when the iteration oscillates.
                throw new System.Exception("逆インボリュート関数エラー");
            }

            return ans;
        }

        /// <summary>
        /// 文字数カウント
        /// </summary>
        /// <param name="name">カウントする文字配列</param>
        /// <returns>文字数</returns>
        internal static int countStringLength(string name)
        {
            // 半角
            string singleByteString = "0123456789.-+*/=(){}[]<>;:,\'@!#$%&^~\\ abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // 一字句
            string letter;
            // カウント
            int cnt = 0;
            // Display width: characters in the list add 1 and all others, including Japanese text,
            // add 2; e.g. "ab歯" gives 1 + 1 + 2 = 4. Substring takes UTF-16 units, so a surrogate
            // pair counts 4.
            for (int nn = 0; nn < name.Length; nn++)
            {
                letter = name.Substring(nn, 1);
                if (singleByteString.Contains(letter))
                {
                    cnt++;
                }
                else
                {
                    cnt += 2;
                }
            }
            return cnt;
        }

        /// <summary>
        /// 文字列の長さを統一する
        /// </summary>
        /// <param name="names">文字列</param>
        /// <param name="maxLength">全体を合わせた長さ</param>
        internal static void makeArraySameLength(ref string[] names, int maxLength)
        {
            // 長さを揃える（空の項目も空白で埋める。長い項目はそのまま）
            for (int index = 0; index < names.Length; index++)
            {
                // Right-pads in place to maxLength width units; e.g. maxLength 10 and "歯数" (width
                // 4) appends 6 spaces. Entries already at or past 10 stay as they are, and empty
                // entries become maxLength spaces.
                int space = maxLength - countStringLength(names[index]);
                if (space > 0)
                {
                    names[index] += new string(' ', space);
                }
            }
        }

        /// <summary>
        /// 文字列の長さを統一す　wave
        /// </summary>
        /// <param name="names">文字列</param>
        /// <param name="maxLength">全体を合わせた長さ</param>
        /// <param name="frontspace">前に付ける空白</param>
        /// <param name="rearSpaceLen">後に空白を何文字描けるか</param>
        internal static void makeArraySameLengthW(ref string[] names, int maxLength, string frontspace, int rearSpaceLen)
        {
            // 名称
            string name;               
            // 現在の長さ
            int length;                
            // 空白の長さ
            int space;                 
            // 空白
            string space0;             
            // 空白(後側)
            string spacey = "";     
            // A fixed tail of rearSpaceLen spaces, appended to every non-empty entry after its
            // width padding.
            for (int x = 0; x < rearSpaceLen; x++)
            {
                spacey += " ";
            }

            // 長さを揃える
            for (int index = 0; index < names.Length; index++)
            {
                // 名称取得
                name = names[index];

                // 空白分の長さを保管し、文字列を作成
                if (name != "")
                {
                    // Empty entries stay empty here, and the prefix counts toward the width; e.g.
                    // frontspace of two spaces, name "ab", maxLength 8 and rearSpaceLen 1 give
                    // width 4, then 4 padding spaces, then 1 tail space.
                    name = frontspace + name;            // 前空白
                    length = countStringLength(name);    // 文字数カウント
                    space = maxLength - length;          // 長さを合わせる空白を計算
                    space0 = "";
                    // A zero or negative space skips this loop, so an over-long entry keeps only
                    // its prefix and tail.
                    for (int x = 0; x < space; x++)
                    {
                        space0 += " ";
                    }
                    name += space0;
                    name += spacey;
                    names[index] = name;                    // 配列へ格納する
                }
            }
        }
    }
}
