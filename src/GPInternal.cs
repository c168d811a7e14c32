/*
 * Builds the output rows for an internal gear pair on top of GPInternalHeli. The constructor fills
 * four tables of item names and units and points the inherited mItemNames1 to mItemNames4 at them.
 * The overridden make methods then turn inherited numeric fields into string arrays whose
 * positions match those tables row for row. Each table gets three value columns, built separately
 * for gear 1, gear 2 and the pair as a whole, and a cell that does not apply to a column is an
 * empty string. The methods only read fields, so they print whatever those fields hold when
 * called. Which gear shows the chordal thickness and bending-strength figures depends on
 * mInternalNumber, and the other gear shows a dash.
 */
namespace GearsTrain {
	/// <summary>
	/// クラスGPInternalは、内歯車対の機能を定義
	/// GPInternalHeliクラスからの派生クラスである。
	/// </summary>
	internal class GPInternal:GPInternalHeli {

		/*＜パラメータ配列の宣言＞ここから*/
		// 以下、配列である。

		/// <summary>
		/// ファイル出力用設定値配列 mItemNamesInternal1[,]
		/// </summary>
		private string[,] mItemNamesInternal1;

		/// <summary>
		/// ファイル出力用設定値配列 mItemNamesInternal2[,]
		/// </summary>
		private string[,] mItemNamesInternal2;

		/// <summary>
		/// ファイル出力用設定値配列 mItemNamesInternal3[,]
		/// </summary>
		private string[,] mItemNamesInternal3;

		/// <summary>
		/// ファイル出力用設定値配列 mItemNamesInternal4[,]
		/// </summary>
		private string[,] mItemNamesInternal4;

		/*＜パラメータ配列の宣言＞ここまで*/

		/// <summary>
		/// 内歯車対データ格納用変数を初期化するコンストラクタ。
		/// </summary>
		internal GPInternal(string gtName,int gtNumber,int gtLength)
		: base(gtName,gtNumber,gtLength) {
			/*＜パラメータ配列に値を設定する＞ここから*/
			// 以下、配列に値を設定する。

			// ファイル出力用配列mItemNamesInternal1[,]
			// に項目名と単位を設定する。
			mItemNamesInternal1 = new string[30,2] {
				{ "モジュール", "ｍｍ" },
				{ "圧力角", "°" },
				{ "歯末のたけ係数", "―" },
				{ "歯元のたけ係数", "―" },
				{ "歯底すみ肉半径係数", "―" },
				{ "歯　数", "―" },
				{ "転位係数", "―" },
				{ "歯　幅", "ｍｍ" },
				{ "有効歯幅", "ｍｍ" },
				{ "基準円直径", "ｍｍ" },
				{ "基礎円直径", "ｍｍ" },
				{ "ピッチ", "ｍｍ" },
				{ "ピッチ角", "°" },
				{ "歯　厚", "ｍｍ" },
				{ "頂部幅", "ｍｍ" },
				{ "歯たけ", "ｍｍ" },
				{ "歯末のたけ", "ｍｍ" },
				{ "歯元のたけ", "ｍｍ" },
				{ "歯底すみ肉半径", "ｍｍ" },
				{ "歯先円直径", "ｍｍ" },
				{ "歯底円直径", "ｍｍ" },
				{ "かみ合い圧力角", "°" },
				{ "中心距離修正係数", "―" },
				{ "中心距離", "ｍｍ" },
				{ "かみ合いピッチ円直径", "ｍｍ" },
				{ "頂げき", "ｍｍ" },
				{ "かみ合い歯たけ", "ｍｍ" },
				{ "かみ合い率", "―" },
				{ "（計算またぎ歯数", "―）" },
				{ "（計算オーバ玉直径", "ｍｍ）" }
			};

			// ファイル出力用配列mItemNamesInternal2[,]
			// に項目名と単位を設定する。
			mItemNamesInternal2 = new string[6,2] {
				{ "弦高さ", "ｍｍ" },
				{ "弦歯厚", "ｍｍ" },
				{ "またぎ歯数", "―" },
				{ "またぎ歯厚", "ｍｍ" },
				{ "オーバ玉直径", "ｍｍ" },
				{ "オーバ玉寸法", "ｍｍ" }
			};

			// ファイル出力用配列mItemNamesInternal3[,]
			// に項目名と単位を設定する。
			mItemNamesInternal3 = new string[17,2] {
				{ "歯厚増減量", "ｍｍ" },
				{ "設計歯厚", "ｍｍ" },
				{ "設計頂部幅", "ｍｍ" },
				{ "設計弦歯厚", "ｍｍ" },
				{ "設計またぎ歯厚", "ｍｍ" },
				{ "設計オーバ玉寸法", "ｍｍ" },
				{ "中心距離増減量", "ｍｍ" },
				{ "設計中心距離", "ｍｍ" },
				{ "設計かみ合い圧力角", "°" },
				{ "設計かみ合いピッチ円直径", "ｍｍ" },
				{ "設計頂げき", "ｍｍ" },
				{ "設計かみ合い歯たけ", "ｍｍ" },
				{ "設計かみ合い率", "―" },
				{ "円周方向バックラッシ", "ｍｍ" },
				{ "法線方向バックラッシ", "ｍｍ" },
				{ "角度バックラッシ", "°" },
				{ "半径方向の遊び", "ｍｍ" }
			};

			// ファイル出力用配列mItemNamesInternal4[,]
			// に項目名と単位を設定する。
			mItemNamesInternal4 = new string[14,2] {
				{ "回転数", "ｍｉｎ⁻¹" },
				{ "かみ合いピッチ円周速度", "ｍｍ/ｓ" },
				{ "摩擦係数", "―" },
				{ "歯車軸直径平均", "ｍｍ" },
				{ "かみ合い効率", "―" },
				{ "軸効率", "―" },
				{ "伝達効率", "―" },
				{ "トルク", "Ｎ・ｍｍ" },
				{ "かみ合いピッチ円接線力", "Ｎ" },
				{ "半径方向力", "Ｎ" },
				{ "歯元曲げ応力", "ＭＰａ" },
				{ "材料名", "―" },
				{ "材料の許容歯元曲げ応力", "ＭＰａ" },
				{ "曲げ強さ安全率", "―" }
			};

			/*＜パラメータ配列に値を設定する＞ここまで*/

			/*＜対の種類によって設定が異なる変数に値を設定する＞ここから*/
			// 内歯車対に設定する。
			mGPtype = GTrain.PairType.Internal;
			mGPTypeName = "内歯車対";
			// The inherited slots receive references to these same arrays. The make methods size
			// their outputs from mItemNames1, mItemNames3 and mItemNames4, so each table's row
			// count must cover the highest index they write: 29, 16 and 13.
			mItemNames1 = mItemNamesInternal1;
			mItemNames2 = mItemNamesInternal2;
			mItemNames3 = mItemNamesInternal3;
			mItemNames4 = mItemNamesInternal4;
		}
		/*＜対の種類によって設定が異なる変数に値を設定する＞ここまで*/

		/// <summary>
		/// makeBasicItems1メソッド。
		/// 表1のパラメータのＳＨＭ用配列を作る。
		/// </summary>
		protected override void makeBasicItems1() {
			// Length is 30, the row count of mItemNames1, so index i lines up with row i of the
			// label table. Moving a label row without moving the matching assignment here would
			// mislabel the value.
			mBasicItems1 = new string[mItemNames1.GetLength(0)];

			// The first eight cells, module through face width, use the default ToString. The
			// derived rows from index 9 onward use mValueFormat.
			mBasicItems1[0] = mMn1.ToString();	// モジュール
			mBasicItems1[1] = mAlphan1.ToString();	// 圧力角
			mBasicItems1[2] = mHac1.ToString();	// 歯末のたけ係数
			mBasicItems1[3] = mHfc1.ToString();	// 歯元のたけ係数
			mBasicItems1[4] = mRfc1.ToString();	// 歯底すみ肉半径係数
			mBasicItems1[5] = mZ1.ToString();	// 歯数
			mBasicItems1[6] = mXn1.ToString();	// 転位係数
			mBasicItems1[7] = mB1.ToString();	// 歯幅
			// Effective face width is a pair-wide value, so it stays empty here and is filled by
			// makeBasicItemsW.
			mBasicItems1[8] = "";	// 有効歯幅
			mBasicItems1[9] = mD1.ToString(mValueFormat);	// 基準円直径
			mBasicItems1[10] = mDb1.ToString(mValueFormat);	// 基礎円直径
			mBasicItems1[11] = mPn1.ToString(mValueFormat);	// ピッチ
			mBasicItems1[12] = mPAngt1.ToString(mValueFormat);	// ピッチ角
			mBasicItems1[13] = mSn1.ToString(mValueFormat);	// 歯厚
			mBasicItems1[14] = mSan1.ToString(mValueFormat);	// 頂部幅
			mBasicItems1[15] = mH1.ToString(mValueFormat);	// 歯たけ
			mBasicItems1[16] = mHa1.ToString(mValueFormat);	// 歯末のたけ
			mBasicItems1[17] = mHf1.ToString(mValueFormat);	// 歯元のたけ
			mBasicItems1[18] = mRf1.ToString(mValueFormat);	// 歯底すみ肉半径
			mBasicItems1[19] = mDa1.ToString(mValueFormat);	// 歯先円直径
			mBasicItems1[20] = mDf1.ToString(mValueFormat);	// 歯底円直径
			// Rows 21 to 23, 26 and 27 are pair quantities and stay empty for a single gear;
			// makeBasicItemsW fills exactly these rows.
			mBasicItems1[21] = "";	// かみ合い圧力角
			mBasicItems1[22] = "";	// 中心距離修正係数
			mBasicItems1[23] = "";	// 中心距離
			mBasicItems1[24] = mDw1.ToString(mValueFormat);	// かみ合いピッチ円直径
			mBasicItems1[25] = mC1.ToString(mValueFormat);	// 頂げき
			mBasicItems1[26] = "";	// かみ合い歯たけ
			mBasicItems1[27] = "";	// かみ合い率
			// Rows 28 and 29 hold m_Zm1 and m_Dp1 under the two parenthesized labels. In those
			// labels the opening bracket sits in the name column and the closing bracket in the
			// unit column.
			mBasicItems1[28] = m_Zm1.ToString(mValueFormat);	// （Ｚｍ１
			mBasicItems1[29] = m_Dp1.ToString(mValueFormat);	// （Ｄｐ１
		}

		/// <summary>
		/// makeBasicItems2メソッド。
		/// 表1の２枚目のパラメータの配列を作る。
		/// </summary>
		protected override void makeBasicItems2() {
			// Mirrors makeBasicItems1 cell for cell with the gear-2 fields. It also takes its
			// length from mItemNames1, so both gear columns have 30 cells.
			mBasicItems2 = new string[mItemNames1.GetLength(0)];

			mBasicItems2[0] = mMn2.ToString();	// モジュール
			mBasicItems2[1] = mAlphan2.ToString();	// 圧力角
			mBasicItems2[2] = mHac2.ToString();	// 歯末のたけ係数
			mBasicItems2[3] = mHfc2.ToString();	// 歯元のたけ係数
			mBasicItems2[4] = mRfc2.ToString();	// 歯底すみ肉半径係数
			mBasicItems2[5] = mZ2.ToString();	// 歯数
			mBasicItems2[6] = mXn2.ToString();	// 転位係数
			mBasicItems2[7] = mB2.ToString();	// 歯幅
			mBasicItems2[8] = "";	// 有効歯幅
			mBasicItems2[9] = mD2.ToString(mValueFormat);	// 基準円直径
			mBasicItems2[10] = mDb2.ToString(mValueFormat);	// 基礎円直径
			mBasicItems2[11] = mPn2.ToString(mValueFormat);	// ピッチ
			mBasicItems2[12] = mPAngt2.ToString(mValueFormat);	// ピッチ角
			mBasicItems2[13] = mSn2.ToString(mValueFormat);	// 歯厚
			mBasicItems2[14] = mSan2.ToString(mValueFormat);	// 頂部幅
			mBasicItems2[15] = mH2.ToString(mValueFormat);	// 歯たけ
			mBasicItems2[16] = mHa2.ToString(mValueFormat);	// 歯末のたけ
			mBasicItems2[17] = mHf2.ToString(mValueFormat);	// 歯元のたけ
			mBasicItems2[18] = mRf2.ToString(mValueFormat);	// 歯底すみ肉半径
			mBasicItems2[19] = mDa2.ToString(mValueFormat);	// 歯先円直径
			mBasicItems2[20] = mDf2.ToString(mValueFormat);	// 歯底円直径
			mBasicItems2[21] = "";	// かみ合い圧力角
			mBasicItems2[22] = "";	// 中心距離修正係数
			mBasicItems2[23] = "";	// 中心距離
			mBasicItems2[24] = mDw2.ToString(mValueFormat);	// かみ合いピッチ円直径
			mBasicItems2[25] = mC2.ToString(mValueFormat);	// 頂げき
			mBasicItems2[26] = "";	// かみ合い歯たけ
			mBasicItems2[27] = "";	// かみ合い率
			mBasicItems2[28] = m_Zm2.ToString(mValueFormat);	// Ｚｍ２
			mBasicItems2[29] = m_Dp2.ToString(mValueFormat);	// Ｄｐ２
		}

		/// <summary>
		/// makeBasicItemsWメソッド。
		/// 表1の歯車対に関係するパラメータの配列を作る。
		/// </summary>
		protected override void makeBasicItemsW() {
			// The pair column complements the gear columns. Only rows 8, 21 to 23, 26 and 27 hold
			// values, and rows 24 and 25 are left to the gear columns.
			mBasicItemsW = new string[mItemNames1.GetLength(0)];

			mBasicItemsW[0] = "";	// モジュール
			mBasicItemsW[1] = "";	// 圧力角
			mBasicItemsW[2] = "";	// 歯末のたけ係数
			mBasicItemsW[3] = "";	// 歯元のたけ係数
			mBasicItemsW[4] = "";	// 歯底すみ肉半径係数
			mBasicItemsW[5] = "";	// 歯数
			mBasicItemsW[6] = "";	// 転位係数
			mBasicItemsW[7] = "";	// 歯幅
			// mBw is written with the default ToString, unlike the formatted rows below it.
			mBasicItemsW[8] = mBw.ToString();	// 有効歯幅
			mBasicItemsW[9] = "";	// 基準円直径
			mBasicItemsW[10] = "";	// 基礎円直径
			mBasicItemsW[11] = "";	// ピッチ
			mBasicItemsW[12] = "";	// ピッチ角
			mBasicItemsW[13] = "";	// 歯厚
			mBasicItemsW[14] = "";	// 頂部幅
			mBasicItemsW[15] = "";	// 歯たけ
			mBasicItemsW[16] = "";	// 歯末のたけ
			mBasicItemsW[17] = "";	// 歯元のたけ
			mBasicItemsW[18] = "";	// 歯底すみ肉半径
			mBasicItemsW[19] = "";	// 歯先円直径
			mBasicItemsW[20] = "";	// 歯底円直径
			mBasicItemsW[21] = mAlphawt.ToString(mValueFormat);	// かみ合い圧力角
			mBasicItemsW[22] = mY.ToString(mValueFormat);	// 中心距離修正係数
			mBasicItemsW[23] = mA.ToString(mValueFormat);	// 中心距離
			mBasicItemsW[24] = "";	// かみ合いピッチ円直径
			mBasicItemsW[25] = "";	// 頂げき
			mBasicItemsW[26] = mHw.ToString(mValueFormat);	// かみ合い歯たけ
			mBasicItemsW[27] = mEpsia.ToString(mValueFormat);	// かみ合い率
			mBasicItemsW[28] = "";	// （計算またぎ歯数
			mBasicItemsW[29] = "";	// （計算オーバ玉直径
		}

		/// <summary>
		/// makeDesignItems1メソッド。
		/// 表2の１枚目のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDesignItems1() {
			// Sized from mItemNames3, which has 17 rows; index i matches row i of
			// mItemNamesInternal3.
			mDesignItems1 = new string[mItemNames3.GetLength(0)];

			// The thickness change mDeltaSt1 uses the default ToString, while the design values
			// derived from it use mValueFormat.
			mDesignItems1[0] = mDeltaSt1.ToString();	// 歯厚増減量
			mDesignItems1[1] = m_Sn1.ToString(mValueFormat);	// 設計歯厚
			mDesignItems1[2] = m_San1.ToString(mValueFormat);	// 設計頂部幅

			//2008/6/15 ↓bug#2................................................2008/6/15 
			if (mInternalNumber == 2) {
				// When mInternalNumber is 2, gear 1 shows its design chordal thickness m_Sbar1 and
				// makeDesignItems2 shows a dash for gear 2. When it is 1 the roles swap. Any other
				// value runs neither branch and leaves index 3 null.
				mDesignItems1[3] = m_Sbar1.ToString(mValueFormat);
			} else if (mInternalNumber == 1) {
				// With mInternalNumber 1, this cell gets a dash character instead of a number.
				mDesignItems1[3] = "―";
			}
			//2008/6/15 ↑bug#2................................................2008/6/15 

			mDesignItems1[4] = m_W1.ToString(mValueFormat);	// 設計またぎ歯厚
			mDesignItems1[5] = m_Dm1.ToString(mValueFormat);	// 設計オーバ玉寸法
			// Center distance, meshing pressure angle, meshing depth, contact ratio and the linear
			// backlashes (rows 6 to 8 and 11 to 14) are pair values filled by makeDesignItemsW.
			mDesignItems1[6] = "";	// 中心距離増減量
			mDesignItems1[7] = "";	// 設計中心距離
			mDesignItems1[8] = "";	// 設計かみ合い圧力角
			mDesignItems1[9] = m_Dw1.ToString(mValueFormat);	// 設計かみ合いピッチ円直径
			mDesignItems1[10] = m_C1.ToString(mValueFormat);	// 設計頂げき
			mDesignItems1[11] = "";	// 設計かみ合い歯たけ
			mDesignItems1[12] = "";	// 設計かみ合い率
			mDesignItems1[13] = "";	// 円周方向バックラッシ
			mDesignItems1[14] = "";	// 法線方向バックラッシ
			// Angular backlash is kept per gear, so mJtheta1 goes in this column and the pair
			// column leaves row 15 empty.
			mDesignItems1[15] = mJtheta1.ToString(mValueFormat);	// 角度バックラッシ
			mDesignItems1[16] = "";	// 半径方向の遊び
		}

		/// <summary>
		/// makeDesignItems2メソッド。
		/// 表2の２枚目のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDesignItems2() {
			// Same 17-cell layout as makeDesignItems1, read from the gear-2 fields.
			mDesignItems2 = new string[mItemNames3.GetLength(0)];

			mDesignItems2[0] = mDeltaSt2.ToString();	// 歯厚増減量
			mDesignItems2[1] = m_Sn2.ToString(mValueFormat);	// 設計歯厚
			mDesignItems2[2] = m_San2.ToString(mValueFormat);	// 設計頂部幅

			//2008/6/15 ↓bug#2................................................2008/6/15 
			if (mInternalNumber == 2) {
				// Opposite of makeDesignItems1: for mInternalNumber 2, gear 2 gets the dash, and
				// for 1 it gets m_Sbar2. When the number is 1 or 2, exactly one gear column shows
				// a chordal thickness.
				mDesignItems2[3] = "―";
			} else if (mInternalNumber == 1) {
				mDesignItems2[3] = m_Sbar2.ToString(mValueFormat);
			}
			//2008/6/15 ↑bug#2................................................2008/6/15 

			mDesignItems2[4] = m_W2.ToString(mValueFormat);	// 設計またぎ歯厚
			mDesignItems2[5] = m_Dm2.ToString(mValueFormat);	// 設計オーバ玉寸法
			mDesignItems2[6] = "";	// 中心距離増減量
			mDesignItems2[7] = "";	// 設計中心距離
			mDesignItems2[8] = "";	// 設計かみ合い圧力角
			mDesignItems2[9] = m_Dw2.ToString(mValueFormat);	// 設計かみ合いピッチ円直径
			mDesignItems2[10] = m_C2.ToString(mValueFormat);	// 設計頂げき
			mDesignItems2[11] = "";	// 設計かみ合い歯たけ
			mDesignItems2[12] = "";	// 設計かみ合い率
			mDesignItems2[13] = "";	// 円周方向バックラッシ
			mDesignItems2[14] = "";	// 法線方向バックラッシ
			mDesignItems2[15] = mJtheta2.ToString(mValueFormat);	// 角度バックラッシ
			mDesignItems2[16] = "";	// 半径方向の遊び
		}

		/// <summary>
		/// makeDesignItemsWメソッド。
		/// 歯車対に共通である表2のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDesignItemsW() {
			// Holds values only in rows 6 to 8, 11 to 14 and 16. Rows 0 to 5, 9, 10 and 15 belong
			// to the gear columns.
			mDesignItemsW = new string[mItemNames3.GetLength(0)];

			mDesignItemsW[0] = "";	// 歯厚増減量
			mDesignItemsW[1] = "";	// 設計歯厚
			mDesignItemsW[2] = "";	// 設計頂部幅
			mDesignItemsW[3] = "";	// 設計弦歯厚
			mDesignItemsW[4] = "";	// 設計またぎ歯厚
			mDesignItemsW[5] = "";	// 設計オーバ玉寸法
			// mDeltaA uses the default ToString, like the per-gear thickness changes.
			mDesignItemsW[6] = mDeltaA.ToString();	// 中心距離増減量
			mDesignItemsW[7] = m_A.ToString(mValueFormat);	// 設計中心距離
			mDesignItemsW[8] = m_Alphawt.ToString(mValueFormat);	// 設計かみ合い圧力角
			mDesignItemsW[9] = "";	// 設計かみ合いピッチ円直径
			mDesignItemsW[10] = "";	// 設計頂げき
			mDesignItemsW[11] = m_Hw.ToString(mValueFormat);	// 設計かみ合い歯たけ
			mDesignItemsW[12] = m_Epsia.ToString(mValueFormat);	// 設計かみ合い率
			// Circumferential and normal backlash, and radial play in the last row, are single
			// values for the pair. Angular backlash is instead split between the gear columns.
			mDesignItemsW[13] = mJt.ToString(mValueFormat);	// 円周方向バックラッシ
			mDesignItemsW[14] = mJn.ToString(mValueFormat);	// 法線方向バックラッシ
			mDesignItemsW[15] = "";	// 角度バックラッシ
			mDesignItemsW[16] = mJr.ToString(mValueFormat);	// 半径方向の遊び
		}

		/// <summary>
		/// makeDriveItems1メソッド。
		/// 表3の１枚目のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDriveItems1() {
			// Sized from mItemNames4, which has 14 rows; index i matches row i of
			// mItemNamesInternal4. Before the strength rows, only speed and torque are written per
			// gear.
			mDriveItems1 = new string[mItemNames4.GetLength(0)];

			mDriveItems1[0] = mN1.ToString(mValueFormat);	// 回転数
			mDriveItems1[1] = "";	// かみ合いピッチ円周速度
			mDriveItems1[2] = "";	// 摩擦係数
			mDriveItems1[3] = "";	// 歯車軸直径
			mDriveItems1[4] = "";	// かみ合い効率
			mDriveItems1[5] = "";	// 歯車軸受効率
			mDriveItems1[6] = "";	// 伝達効率
			mDriveItems1[7] = mT1.ToString(mValueFormat);	// トルク

			// Tangential and radial force are pair values written by makeDriveItemsW, so they stay
			// empty here.
			mDriveItems1[8] = "";	// かみ合いピッチ円周接線力
			mDriveItems1[9] = "";	// 半径方向力

			//2008/6/15 ↓bug#2................................................2008/6/15 
			if (mInternalNumber == 2) {
				// For mInternalNumber 2, gear 1 gets its bending stress, allowable stress and
				// safety factor, and makeDriveItems2 prints dashes for gear 2. Any number other
				// than 1 or 2 leaves rows 10 to 13 null.
				mDriveItems1[10] = mSigmaf1.ToString(mValueFormat);	// 歯元曲げ応力
				mDriveItems1[11] = mMate1;	// 材料名
				// An empty material name is replaced by a full-width space, which keeps the cell
				// distinct from the empty strings used for rows that do not apply. A null mMate1
				// fails this test and is stored as null.
				if (mMate1 == "") {
					mDriveItems1[11] = "　";
				}

				mDriveItems1[12] = mSigmafp1.ToString(mValueFormat);	// 材料の許容歯元曲げ応力
				mDriveItems1[13] = mSF1.ToString(mValueFormat);	// 曲げ強さ安全率

			} else if (mInternalNumber == 1) {
				// With mInternalNumber 1, gear 1's strength figures become dashes, but its
				// material name is still written.
				mDriveItems1[10] = "―";	// 歯元曲げ応力
				mDriveItems1[11] = mMate1;	// 材料名
				if (mMate1 == "") {
					mDriveItems1[11] = "　";
				}

				mDriveItems1[12] = "―";	// 材料の許容歯元曲げ応力
				mDriveItems1[13] = "―";	// 曲げ強さ安全率
			}
			//2008/6/15 ↑bug#2................................................2008/6/15 
		}

		/// <summary>
		/// makeDriveItems2メソッド。
		/// 表3の２枚目のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDriveItems2() {
			// Same layout as makeDriveItems1, using gear-2 speed and torque.
			mDriveItems2 = new string[mItemNames4.GetLength(0)];

			mDriveItems2[0] = mN2.ToString(mValueFormat);	// 回転数
			mDriveItems2[1] = "";	// かみ合いピッチ円周速度
			mDriveItems2[2] = "";	// 摩擦係数
			mDriveItems2[3] = "";	// 歯車軸直径
			mDriveItems2[4] = "";	// かみ合い効率
			mDriveItems2[5] = "";	// 歯車軸受効率
			mDriveItems2[6] = "";	// 伝達効率
			mDriveItems2[7] = mT2.ToString(mValueFormat);	// トルク

			mDriveItems2[8] = "";	// かみ合いピッチ円周接線力
			mDriveItems2[9] = "";	// 半径方向力

			//2008/6/15 ↓bug#2................................................2008/6/15 
			if (mInternalNumber == 2) {
				// The inverse of makeDriveItems1: number 2 gives dashes here, and number 1 gives
				// gear 2's stress, allowable stress and safety factor. As a result, at most one
				// gear column carries strength results.
				mDriveItems2[10] = "―";		// 歯元曲げ応力
				mDriveItems2[11] = mMate2;		// 材料名
				if (mMate2 == "") {
					mDriveItems2[11] = "　";
				}

				mDriveItems2[12] = "―";		// 材料の許容歯元曲げ応力
				mDriveItems2[13] = "―";		// 曲げ強さ安全率

			} else if (mInternalNumber == 1) {
				// Only in this branch is mSigmaf2 formatted; under number 2 the gear-2 stress
				// never reaches the output.
				mDriveItems2[10] = mSigmaf2.ToString(mValueFormat);	// 歯元曲げ応力
				mDriveItems2[11] = mMate2;		// 材料名
				if (mMate2 == "") {
					mDriveItems2[11] = "　";
				}

				mDriveItems2[12] = mSigmafp2.ToString(mValueFormat);	// 材料の許容歯元曲げ応力
				mDriveItems2[13] = mSF2.ToString(mValueFormat);	// 曲げ強さ安全率
			}
			//2008/6/15 ↑bug#2................................................2008/6/15 
		}

		/// <summary>
		/// makeDriveItemsWメソッド。
		/// 歯車対に共通である表3のパラメータをＳＨＭ用配列化するメソッド。
		/// </summary>
		protected override void makeDriveItemsW() {
			// Pair-wide drive values fill rows 1 to 6, 8 and 9: pitch-line speed, friction
			// coefficient, shaft diameter, the three efficiencies and the two forces. Speed,
			// torque and the strength rows are left to the gear columns.
			mDriveItemsW = new string[mItemNames4.GetLength(0)];

			mDriveItemsW[0] = "";	// 回転数
			mDriveItemsW[1] = mVw.ToString(mValueFormat);	// かみ合いピッチ円周速度
			// mMu and mDshaft use the default ToString, while the computed speed, efficiencies and
			// forces use mValueFormat.
			mDriveItemsW[2] = mMu.ToString();	// 摩擦係数

			mDriveItemsW[3] = mDshaft.ToString();	// 歯車軸直径

			mDriveItemsW[4] = mEffiw.ToString(mValueFormat);	// かみ合い効率
			mDriveItemsW[5] = mEffiShaft.ToString(mValueFormat);	// 歯車軸受効率
			mDriveItemsW[6] = mEffiTotal.ToString(mValueFormat);	// 伝達効率
			mDriveItemsW[7] = ""; //トルク

			mDriveItemsW[8] = mFwt.ToString(mValueFormat);	// かみ合いピッチ円周接線力
			mDriveItemsW[9] = mFwr.ToString(mValueFormat);	// 半径方向力
			// Bending stress, material and safety rows are per gear, so the pair column leaves all
			// four empty.
			mDriveItemsW[10] = "";	// 歯元曲げ応力
			mDriveItemsW[11] = "";	// 材料名
			mDriveItemsW[12] = "";	// 材料の許容歯元曲げ応力
			mDriveItemsW[13] = "";	// 曲げ強さ安全率
		}
	}
}
