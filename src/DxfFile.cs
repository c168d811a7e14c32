/*
 * Builds a DXF drawing of the gear pairs held in GTrain.mGPs as four lists of group-code/value
 * text lines (header, tables, blocks, entities), then writes them out as one Shift_JIS file.
 * makeFile drives the work: for each requested pair it calls draftGear for gear 1 and then gear 2.
 * Each call loads that gear's values into the instance fields, defines one BLOCK with its outline,
 * labels and, for non-bevel pairs, a single tooth profile, and adds an INSERT for that block to
 * the entities. The drafting methods share mPcen (the current gear centre) and the running extents
 * mExtMin/mExtMax. The header and table sections are built only after all gears are drawn, because
 * they need those extents. outputFile must be called after makeFile; makeFile should run only once
 * per instance, because none of the lists is ever cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace GearsTrain
{
	/// <summary>
	/// /////////////////////////////////////////////////////////////
	/// DXFファイル関連
	/// </summary>
	internal class DxfFile
	{
		private string mFileName;
		/// <summary>
		/// 0 means draw every pair; any other value is used directly as the 1-based mCurPair, so it
		/// reads GTrain.mGPs[mTarget - 1].
		/// </summary>
		private int mTarget;
		/// <summary>
		/// The four section lists are filled independently and joined in makeFile in header,
		/// tables, blocks, entities order. This lets the header and tables be generated last even
		/// though they are written first.
		/// </summary>
		private List<string> mHeaderList;
		private List<string> mTableList;
		private List<string> mBlockList;
		private List<string> mEntityList;
		/// <summary>
		/// Holds the complete file body only after makeFile has run; before that it is empty, and
		/// outputFile would write an empty file.
		/// </summary>
		private List<string> mOutputList;
		/// <summary>
		/// Written to $ACADVER, which marks the file as the older format that uses
		/// POLYLINE/VERTEX/SEQEND rather than lightweight polylines.
		/// </summary>
		private string mDxfVersion = "AC1009";
		/// <summary>
		/// Written to $DWGCODEPAGE; code page 932 corresponds to the Shift_JIS encoding that
		/// outputFile uses for the Japanese labels.
		/// </summary>
		private string mDxfCodeP = "dos932";
		
		/// <summary>
		/// Prefix of each per-gear block name; setItemValues appends the pair and gear numbers to
		/// it.
		/// </summary>
		private string mBlockName = "pair";
		/// <summary>
		/// Cursor set by makeFile before each draftGear call and read by setItemValues and every
		/// drafting method; mCurPair is 1-based and mCurGear is 1 or 2.
		/// </summary>
		private int mCurPair;
		private int mCurGear;
		/// <summary>
		/// The current block name, set in setItemValues; addBlockToBlock and addBlockToEntity must
		/// both read the same value so the INSERT refers to the block just defined.
		/// </summary>
		private string mBlock;

		/// <summary>
		/// Distance by which centre lines overrun the largest circle or face; it also feeds the
		/// block bounds and the vertical spacing between pairs.
		/// </summary>
		private double mCLLeng = 5.0;
		/// <summary>
		/// These linetype names must match LTYPE entries written by makeTableSection, otherwise the
		/// entities reference undefined linetypes.
		/// </summary>
		private string mLineTypSol = "CONTINUOUS";
		private string mLineTypCen = "DOT_CENTER";
		/// <summary>
		/// Colour values are fixed-width ACI index strings written after group code 62. mLineColSol
		/// is filled by the constructor; the thin lines use index 3 and the text uses index 2.
		/// </summary>
		private string mLineColSol = "";
		private string mLineColThi = "     3";
		private string mTextColor = "     2";
		/// <summary>
		/// Text height in drawing units; setItemTextSize multiplies it by mTextRatio to estimate
		/// how wide one character is.
		/// </summary>
		private double mTextSize = 2.0;
		private double mTextRatio = 0.8;
		/// <summary>
		/// Vertical step between label rows; it is also used for the six-row gap between pairs.
		/// </summary>
		private double mTextRowHi = 2.5;
		/// <summary>
		/// Must match the second STYLE entry that makeTableSection writes, because draftText
		/// references this name in group 7.
		/// </summary>
		private string mTextStyNam = "YNSTYLE";

		/// <summary>
		/// The fields from here on are overwritten for every gear by setItemValues; a drafting
		/// method only sees values for the gear named by mCurPair and mCurGear.
		/// </summary>
		private GTrain.PairType mPairType;
		private double mMn;
		private double mMt;
		private double mAlphan;
		private double mAlphat;
		private double mBeta;
		private string mHand;
		private double mA;
		/// <summary>
		/// Loaded from _A1 or _A2; draftGBevel uses m_A - mA as the vertical shift of the bevel
		/// outline.
		/// </summary>
		private double m_A;
		private int mZ;
		private double mXn;

		/// <summary>
		/// Per-gear sizes: addendum, dedendum, face width and the reference, tip, root and base
		/// diameters, which the circle, worm and tooth routines read.
		/// </summary>
		private double mHa;
		private double mHf;
		private double mB;
		private double mD;
		private double mDa;
		private double mDf;
		private double mDb;
		private double mPAngt;
		private double m_St;
		private string mParaC;
		private double mSigma;

		/// <summary>
		/// The cone distance and the three cone angles here are read only by draftGBevel; the
		/// angles are in degrees and are converted with GCalcu.toRad.
		/// </summary>
		private double mRe;
		private double mDelta;
		private double mDeltaa;
		private double mDeltaf;
		private double mRbv;
		private double mLa;
		private double mLai;

		/// <summary>
		/// Centre of the gear being drawn. It is never reset: gear 2 moves it right by the centre
		/// distance, and the next pair's gear 1 moves it down. This leaves gear 1 of pair n+1 at
		/// the same x as gear 2 of pair n.
		/// </summary>
		private Point mPcen;
		/// <summary>
		/// Label lines for the current gear. draftGear rebuilds the list, and the drafting methods
		/// write it bottom-up or top-down.
		/// </summary>
		private List<string> mItemTextList;
		/// <summary>
		/// Rough label block size from setItemTextSize, used only to widen the bounding box
		/// reported to setViewValue.
		/// </summary>
		private double mItemTextWidth;
		private double mItemTextHight;
		/// <summary>
		/// Running drawing extents. Both start at the origin and only ever grow, so the origin
		/// always lies inside the reported extents.
		/// </summary>
		private Point mExtMin;
		private Point mExtMax;
		/// <summary>
		/// Width and height of the extents; setViewValue recomputes them after each gear.
		/// </summary>
		private double mMaxW;
		private double mMaxH;
		/// <summary>
		/// Viewport centre and view height, derived in setViewValue and written into the *ACTIVE
		/// VPORT entry.
		/// </summary>
		private Point mVportCen;
		private double mVportVieH;

		/// <summary>
		/// A value type: an element taken from a List&lt;Point&gt; is a copy, so the helpers
		/// replace whole elements with new Point(...) instead of assigning to .x or .y.
		/// </summary>
		public struct Point
		{
			public double x;
			public double y;
			public Point(double x1, double y1)
			{
				x = x1;
				y = y1;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="target"></param>
		/// <param name="outLineWhite"></param>
		internal DxfFile(string fileName, int target, bool outLineWhite)
		{
			// Only stores settings and creates empty lists; no DXF text is produced until makeFile
			// runs.
			mFileName = fileName;
			mTarget = target;

			// Solid outline colour is ACI 7 when outLineWhite is set and ACI 5 otherwise; every
			// later LINE, CIRCLE and POLYLINE that uses mLineColSol gets this value.
			if(outLineWhite)
			{
				mLineColSol = "     7";
			}
			else
			{
				mLineColSol = "     5";
			}

			// All section lists start empty; the section openers are added by makeFile, not here.
			mHeaderList = new List<string>();
			mTableList = new List<string>();
			mBlockList = new List<string>();
			mEntityList = new List<string>();
			mOutputList = new List<string>();

			// Centre and extents start at the origin, which places pair 1 gear 1 at (0,0).
			mPcen  = new Point(0.0,0.0);
			mItemTextList = new List<string>();
			mExtMin = new Point(0.0, 0.0);
			mExtMax = new Point(0.0, 0.0);
			mVportCen = new Point(0.0, 0.0);
		}

		/// <summary>
		/// ファイル作成メソッド
		/// </summary>
		internal void makeFile()
		{
			// The BLOCKS and ENTITIES openers must be added first, because every draftGear call
			// appends block definitions and INSERTs after them.
			makeStartBlockSection();
			makeStartEntitySection();

			// With mTarget 0 every pair from 1 to GTrain.mGTLength is drawn; otherwise only pair
			// mTarget is drawn. Gear 1 is always drawn before gear 2 because gear 2's position is
			// derived from mPcen after gear 1.
			if(mTarget == 0)
			{
				//全組み作図
				for(int i = 1; i <= GTrain.mGTLength; i++)
				{
					// Pairs are stacked downward: setItemValues moves gear 1 of every pair after
					// the first below the extents reached so far.
					mCurPair = i;
					mCurGear = 1;
					draftGear();
					mCurGear = 2;
					draftGear();
				}
			}
			else
			{
				//対象組作図
				mCurPair = mTarget;
				// mCurPair has just been set to mTarget, so a single-pair drawing that is not pair
				// 1 is still offset down from the origin by setItemValues.
				mCurGear = 1;
				draftGear();
				mCurGear = 2;
				draftGear();
			}

			// These closers must follow the last gear; the entity closer also appends EOF, which
			// is why the entity list has to be written last.
			makeEndBlockSection();
			makeEndEntitySection();

			// The header needs the final mExtMin/mExtMax, and the tables need
			// mVportCen/mVportVieH. Both are only known after every setViewValue call, so these
			// sections are built last.
			makeHeaderSection();
			makeTableSection();
			
			// File order is header, tables, blocks, entities, regardless of the order in which the
			// lists were built.
			mOutputList.AddRange(mHeaderList);
			mOutputList.AddRange(mTableList);
			mOutputList.AddRange(mBlockList);
			mOutputList.AddRange(mEntityList);
		}

		/// <summary>
		/// 出力メソッド
		/// </summary>
		internal void outputFile()
		{
			// Writes one list element per line in Shift_JIS, matching the dos932 code page
			// declared in the header; call it after makeFile.
			File.WriteAllLines(mFileName, mOutputList, Encoding.GetEncoding("shift_jis"));
		}

		/// <summary>
		/// ブロックセクション開始部
		/// </summary>
		private void makeStartBlockSection()
		{
			//ブロックセクションを開始定義する
			mBlockList.Add("  0");
			// Opens BLOCKS with the two empty $MODEL_SPACE and $PAPER_SPACE blocks before any gear
			// block is appended.
			mBlockList.Add("SECTION");
			mBlockList.Add("  2");
			mBlockList.Add("BLOCKS");

			//モデル空間ブロックを開始定義する
			mBlockList.Add("  0");
			// Group 8 gives the layer, 2 and 3 the block name, 70 the flags, and 10/20/30 the base
			// point.
			mBlockList.Add("BLOCK");
			mBlockList.Add("  8");
			mBlockList.Add("0");
			mBlockList.Add("  2");
			mBlockList.Add("$MODEL_SPACE");
			mBlockList.Add(" 70");
			mBlockList.Add("     0");
			mBlockList.Add(" 10");
			mBlockList.Add("0.0");
			mBlockList.Add(" 20");
			mBlockList.Add("0.0");
			mBlockList.Add(" 30");
			mBlockList.Add("0.0");
			mBlockList.Add("  3");
			mBlockList.Add("$MODEL_SPACE");
			mBlockList.Add("  1");
			mBlockList.Add("");
			//モデル空間ブロックを終了定義する
			mBlockList.Add("  0");
			// ENDBLK entries here carry a group 5 handle value, unlike the per-gear ENDBLK written
			// in draftGear.
			mBlockList.Add("ENDBLK");
			mBlockList.Add("  5");
			mBlockList.Add("21");
			mBlockList.Add("  8");
			mBlockList.Add("0");

			//ペーパー空間ブロックを開始定義する
			mBlockList.Add("  0");
			mBlockList.Add("BLOCK");
			// Group 67 = 1 places this block in paper space.
			mBlockList.Add(" 67");
			mBlockList.Add("     1");
			mBlockList.Add("  8");
			mBlockList.Add("0");
			mBlockList.Add("  2");
			mBlockList.Add("$PAPER_SPACE");
			mBlockList.Add(" 70");
			mBlockList.Add("     0");
			mBlockList.Add(" 10");
			mBlockList.Add("0.0");
			mBlockList.Add(" 20");
			mBlockList.Add("0.0");
			mBlockList.Add(" 30");
			mBlockList.Add("0.0");
			mBlockList.Add("  3");
			mBlockList.Add("$PAPER_SPACE");
			mBlockList.Add("  1");
			mBlockList.Add("");
			//ペーパー空間ブロックを終了定義する
			mBlockList.Add("  0");
			mBlockList.Add("ENDBLK");
			mBlockList.Add("  5");
			mBlockList.Add("1D");
			mBlockList.Add(" 67");
			mBlockList.Add("     1");
			mBlockList.Add("  8");
			mBlockList.Add("0");
		}

		/// <summary>
		/// エンティティ開始部
		/// </summary>
		private void makeStartEntitySection()
		{
			//エンティティセクションを開始定義する
			mEntityList.Add("  0");
			// Only the opener is added here; each gear's INSERT follows, and makeEndEntitySection
			// closes the section with ENDSEC and EOF.
			mEntityList.Add("SECTION");
			mEntityList.Add("  2");
			mEntityList.Add("ENTITIES");
		}

		/// <summary>
		/// ブロック内ギヤ製図
		/// </summary>
		private void draftGear()
		{
			// The label list is rebuilt for each gear; each draft method estimates the width and
			// height of this gear's labels (setItemTextSize) before it reads them.
			mItemTextList.Clear();

			//各値の処理
			setItemValues();

			//歯数の比較用
			int keyZ1 = GTrain.mGPs[mCurPair - 1].mValueForDXF.Z1;
			// Tooth counts decide the internal-gear cases below: the gear with the larger count is
			// drawn as the internal gear and the other as an external pinion.
			int keyZ2 = GTrain.mGPs[mCurPair - 1].mValueForDXF.Z2;

			//平歯車
			if(mPairType == GTrain.PairType.Spur)
			{
				// The first line names the gear kind, then the module, pressure angle, tooth
				// count, shift and pitch angle; the centre distance line A is added only for gear
				// 2.
				mItemTextList.Add("平歯車");
				mItemTextList.Add("m=" + mMn.ToString());
				mItemTextList.Add("α=" + mAlphan.ToString() + "°");
				mItemTextList.Add("z=" + mZ.ToString());
				mItemTextList.Add("x=" + mXn.ToString());
				mItemTextList.Add("p=" + mPAngt.ToString() + "°");
				if(mCurGear == 2)
				{
					mItemTextList.Add("A=" + mA.ToString());
				}

				// The outline block is opened inside draftGHelical, and the tooth profile is
				// appended to mBlockList after it returns. The profile therefore lands inside the
				// same block, before the ENDBLK added below.
				draftGHelical();
				addGearToothExternal(true);
			}
			//はすば歯車
			else if(mPairType == GTrain.PairType.Helical)
			{
				// Uses the same layout as the spur case, with normal-module labels and an extra
				// helix-angle line that shows mHand in brackets.
				mItemTextList.Add("はすば歯車");
				mItemTextList.Add("mn=" + mMn.ToString());
				mItemTextList.Add("αn=" + mAlphan.ToString() + "°");
				mItemTextList.Add("β=" + mBeta.ToString() + "°" + "(" + mHand + ")");
				mItemTextList.Add("z=" + mZ.ToString());
				mItemTextList.Add("xn=" + mXn.ToString());
				mItemTextList.Add("pt=" + mPAngt.ToString() + "°");
				if(mCurGear == 2)
				{
					mItemTextList.Add("A=" + mA.ToString());
				}

				draftGHelical();
				addGearToothExternal(true);
			}
			//内歯車
			else if(mPairType == GTrain.PairType.Internal)
			{
				// Example: with Z1 = 80 and Z2 = 20, gear 1 is labelled and drawn as the internal
				// gear and gear 2 as the external gear; with Z1 = 20 and Z2 = 80 the roles swap.
				if(keyZ1 > keyZ2)
				{
					if(mCurGear == 1)
					{
						mItemTextList.Add("内歯車");
					}
					else
					{
						mItemTextList.Add("平歯車");
					}
				}
				else
				{
					if(mCurGear == 1)
					{
						mItemTextList.Add("平歯車");
					}
					else
					{
						mItemTextList.Add("内歯車");
					}
				}
				mItemTextList.Add("m=" + mMn.ToString());
				mItemTextList.Add("α=" + mAlphan.ToString() + "°");
				mItemTextList.Add("z=" + mZ.ToString());
				mItemTextList.Add("x=" + mXn.ToString());
				mItemTextList.Add("p=" + mPAngt.ToString() + "°");
				if(mCurGear == 2)
				{
					mItemTextList.Add("A=" + mA.ToString());
				}

				// addGearToothExternal(false) selects the rotation used when the external gear
				// runs inside an internal gear, not the one for two external gears.
				draftGHelical();
				if(keyZ1 > keyZ2)
				{
					if(mCurGear == 1)
					{
						addGearToothInternal();
					}
					else
					{
						addGearToothExternal(false);
					}
				}
				else
				{
					if(mCurGear == 1)
					{
						addGearToothExternal(false);
					}
					else
					{
						addGearToothInternal();
					}
				}
			}
			//はすば内歯車
			else if(mPairType == GTrain.PairType.InternalHelical)
			{
				// Follows the internal spur case, with helical labels.
				if(keyZ1 > keyZ2)
				{
					if(mCurGear == 1)
					{
						mItemTextList.Add("内はすば歯車");
					}
					else
					{
						mItemTextList.Add("はすば歯車");
					}
				}
				else
				{
					if(mCurGear == 1)
					{
						mItemTextList.Add("はすば歯車");
					}
					else
					{
						mItemTextList.Add("内はすば歯車");
					}
				}
				mItemTextList.Add("mn=" + mMn.ToString());
				mItemTextList.Add("αn=" + mAlphan.ToString() + "°");
				mItemTextList.Add("β=" + mBeta.ToString() + "°" + "(" + mHand + ")");
				mItemTextList.Add("z=" + mZ.ToString());
				mItemTextList.Add("xn=" + mXn.ToString());
				mItemTextList.Add("pt=" + mPAngt.ToString() + "°");
				if(mCurGear == 2)
				{
					mItemTextList.Add("A=" + mA.ToString());
				}

				draftGHelical();
				if(keyZ1 > keyZ2)
				{
					if(mCurGear == 1)
					{
						addGearToothInternal();
					}
					else
					{
						addGearToothExternal(false);
					}
				}
				else
				{
					if(mCurGear == 1)
					{
						addGearToothExternal(false);
					}
					else
					{
						addGearToothInternal();
					}
				}
			}
			//ウォーム歯車対とはすば歯車対
			else if(mPairType == GTrain.PairType.WormAndHelical)
			{
				//最初組のウォーム
				if(mCurGear == 1)
				{
					// The worm is always gear 1 of this pair type; its helix-angle value is
					// labelled as a lead angle and its pitch line has no degree sign.
					mItemTextList.Add("ウォーム");
					mItemTextList.Add("mn=" + mMn.ToString());
					mItemTextList.Add("αn=" + mAlphan.ToString() + "°");
					mItemTextList.Add("γ=" + mBeta.ToString() + "°" + "(" + mHand + ")");
					mItemTextList.Add("z=" + mZ.ToString());
					mItemTextList.Add("px=" + mPAngt.ToString());

					// The worm is drawn in side view, with its axis vertical, and gets a
					// straight-flanked tooth profile instead of an involute.
					draftGWorm();
					addGearToothWorm();
				}
				//次組のはすば歯車ギヤ
				else if(mCurGear == 2)
				{
					// Gear 2 of a worm pair is drawn as an ordinary helical gear and always gets
					// the A line.
					mItemTextList.Add("はすば歯車");
					mItemTextList.Add("mn=" + mMn.ToString());
					mItemTextList.Add("αn=" + mAlphan.ToString() + "°");
					mItemTextList.Add("β=" + mBeta.ToString() + "°" + "(" + mHand + ")");
					mItemTextList.Add("z=" + mZ.ToString());
					mItemTextList.Add("xn=" + mXn.ToString());
					mItemTextList.Add("pt=" + mPAngt.ToString() + "°");
					mItemTextList.Add("A=" + mA.ToString());

					draftGHelical();
					addGearToothExternal(true);
				}
			}
			//標準すぐばかさ歯車
			else if(mPairType == GTrain.PairType.Bevel)
			{
				// The bevel label always includes A; Σ is added only for gear 2, whose outline is
				// rotated by that angle.
				mItemTextList.Add("標準すぐばかさ歯車");
				// An extra label line is added when mParaC equals the literal compared here.
				if(mParaC == "はい")
				{
					mItemTextList.Add("平行頂げき");
				}				
				mItemTextList.Add("m=" + mMn.ToString());
				mItemTextList.Add("α=" + mAlphan.ToString() + "°");
				mItemTextList.Add("z=" + mZ.ToString());
				mItemTextList.Add("p=" + mPAngt.ToString() + "°");
				mItemTextList.Add("A=" + mA.ToString());
				
				if(mCurGear == 2)
				{
					mItemTextList.Add("Σ=" + mSigma.ToString() + "°");
				}

				// Bevel gears get no tooth profile; only the cone section outline and labels go
				// into the block.
				draftGBevel();
			}

			//blockを終了定義する（歯形を含むこのギヤの図形の後）
			mBlockList.Add("  0");
			// Closes the BLOCK opened by the drafting method; it must come after the tooth profile
			// so that the profile stays inside this gear's block.
			mBlockList.Add("ENDBLK");
			mBlockList.Add("  8");
			mBlockList.Add("0");
		}

		/// <summary>
		/// このギヤのテキストの幅と高さの概算
		/// </summary>
		private void setItemTextSize()
		{
			//Viewportの座標取得用、テキストから全体の幅を概算する
			//実際はこんな単純な挙動ではないと思うが、バランスよく見えればよいので表示には関係ないので概算
			int words = 0;
			// Finds the longest label by string length, which counts each Japanese character as
			// one, the same as an ASCII character.
			for(int i = 0; i < mItemTextList.Count; i++)
			{
				if(words < mItemTextList[i].Length)
				{
					words = mItemTextList[i].Length;
				}
			}
			// Example: labels 平歯車, m=2, α=20°, z=20, x=0, p=18° give a longest length of 5, so
			// width = 5 × 2.0 × 0.8 = 8.0.
			mItemTextWidth = words * mTextSize * mTextRatio;
			// For the same six labels, height = 6 × 2.5 = 15.0.
			mItemTextHight = mItemTextList.Count * mTextRowHi;
		}

		/// <summary>
		/// 各値の設定
		/// </summary>
		private void setItemValues()
		{
			// Example: pair 2, gear 1 gives the block name pair2-1, so each gear has its own
			// unique block.
			mBlock = mBlockName + mCurPair.ToString() + "-" + mCurGear.ToString();
			//伝動対種類
			mPairType = GTrain.mGPs[mCurPair - 1].mValueForDXF.Type;
			//モジュール
			mMn = GTrain.mGPs[mCurPair - 1].mValueForDXF.Mn;
			//正面モジュール
			mMt = GTrain.mGPs[mCurPair - 1].mValueForDXF.Mt;
			//圧力角
			mAlphan = GTrain.mGPs[mCurPair - 1].mValueForDXF.Alphan;
			//正面圧力角
			mAlphat = GTrain.mGPs[mCurPair - 1].mValueForDXF.Alphat;
			//ねじれ角
			mBeta = GTrain.mGPs[mCurPair - 1].mValueForDXF.Beta;
			//中心距離
			mA = GTrain.mGPs[mCurPair - 1].mValueForDXF.A1;
			// Gear 1 keeps these pair-level values for A and _A, while gear 2 replaces them below
			// with its own A2 and _A2.
			m_A = GTrain.mGPs[mCurPair - 1].mValueForDXF._A1;
			//平行頂げき
			mParaC = GTrain.mGPs[mCurPair - 1].mValueForDXF.ParaC;
			//両軸角
			mSigma = GTrain.mGPs[mCurPair - 1].mValueForDXF.Sigma;
		
			//第1組
			if(mCurGear == 1)
			{
				//ねじれの向き
				mHand = GTrain.mGPs[mCurPair - 1].mValueForDXF.Hand1;
				//歯数
				mZ = GTrain.mGPs[mCurPair - 1].mValueForDXF.Z1;
				//転位係数
				mXn = GTrain.mGPs[mCurPair - 1].mValueForDXF.Xn1;
	
				//歯末のたけ
				mHa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Ha1;
				//歯元のたけ
				mHf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Hf1;
				//歯幅
				mB = GTrain.mGPs[mCurPair - 1].mValueForDXF.B1;
				//基準円直径
				mD = GTrain.mGPs[mCurPair - 1].mValueForDXF.D1;
				//歯先円直径
				mDa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Da1;
				//歯元円直径
				mDf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Df1;
				//基礎円直径
				mDb = GTrain.mGPs[mCurPair - 1].mValueForDXF.Db1;
				//ピッチ
				mPAngt = GTrain.mGPs[mCurPair - 1].mValueForDXF.PAngt1;
				//歯厚
				m_St = GTrain.mGPs[mCurPair - 1].mValueForDXF._St1;
				//円すい距離
				mRe = GTrain.mGPs[mCurPair - 1].mValueForDXF.Re1;
				//基準円すい角、歯先円すい角、歯底円すい角
				mDelta = GTrain.mGPs[mCurPair - 1].mValueForDXF.Delta1;
				// The tip and root cone angles, with mDelta, define the bevel outline in
				// draftGBevel.
				mDeltaa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Deltaa1;
				mDeltaf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Deltaf1;
				//歯形曲線開始点の基礎円半径
				mRbv = GTrain.mGPs[mCurPair - 1].mValueForDXF.Rbv1;
				//頂げきの理論値
				mLa = GTrain.mGPs[mCurPair - 1].mValueForDXF.La1;
				//頂げきの試験用の値
				mLai = GTrain.mGPs[mCurPair - 1].mValueForDXF.Lai1;

				//別な組が出来ていれば（mCurPair != 1）、作図位置を調整
				if(mCurPair != 1)
				{
					// The pair's larger gear sets the drop: each gear's own size is the larger of
					// its tip and root diameters, because internal gears have the root circle
					// outside.
					double aMaxD = Math.Max(mDa, mDf);

					//第2歯車のDa,Dfを取得
					double d2 = GTrain.mGPs[mCurPair - 1].mValueForDXF.Da2;
					double d2f = GTrain.mGPs[mCurPair - 1].mValueForDXF.Df2;
					double bMaxD = Math.Max(d2,d2f);
					// Example: extents already reach y = -30 and the larger gear is 84 across, so
					// mPcen.y = -30 - (42 + 5) - 5 = -82, then -82 - 2.5 × 6 = -97. The x
					// coordinate is kept, so the new gear 1 sits under the previous gear 2.
					double Max12 = Math.Max(aMaxD,bMaxD);
					//mPcenのX座標は変更されている場合があるので考慮外

					//これまでの作図範囲の下に配置する
					mPcen.y = mExtMin.y - (Max12 / 2.0 + mCLLeng) - 5.0;
					//6行分空ける
					mPcen.y = mPcen.y - mTextRowHi * 6;
				}
			}

			//第2組
			if(mCurGear == 2)
			{
				// Gear 2 reloads every per-gear field so nothing from gear 1 leaks into its
				// drawing.
				mHand = GTrain.mGPs[mCurPair - 1].mValueForDXF.Hand2;
				mZ = GTrain.mGPs[mCurPair - 1].mValueForDXF.Z2;
				mXn = GTrain.mGPs[mCurPair - 1].mValueForDXF.Xn2;
				mHa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Ha2;
				mHf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Hf2;
				mB = GTrain.mGPs[mCurPair - 1].mValueForDXF.B2;
				mD = GTrain.mGPs[mCurPair - 1].mValueForDXF.D2;
				mDa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Da2;
				mDf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Df2;
				mDb = GTrain.mGPs[mCurPair - 1].mValueForDXF.Db2;
				mPAngt = GTrain.mGPs[mCurPair - 1].mValueForDXF.PAngt2;
				m_St = GTrain.mGPs[mCurPair - 1].mValueForDXF._St2;
				// The A label for gear 2 therefore shows A2, while the x offset below uses _A1.
				mA = GTrain.mGPs[mCurPair - 1].mValueForDXF.A2;
				m_A = GTrain.mGPs[mCurPair - 1].mValueForDXF._A2;
				mRe = GTrain.mGPs[mCurPair - 1].mValueForDXF.Re2;
				mDelta = GTrain.mGPs[mCurPair - 1].mValueForDXF.Delta2;
				mDeltaa = GTrain.mGPs[mCurPair - 1].mValueForDXF.Deltaa2;
				mDeltaf = GTrain.mGPs[mCurPair - 1].mValueForDXF.Deltaf2;
				mRbv = GTrain.mGPs[mCurPair - 1].mValueForDXF.Rbv2;
				mLa = GTrain.mGPs[mCurPair - 1].mValueForDXF.La2;
				mLai = GTrain.mGPs[mCurPair - 1].mValueForDXF.Lai2;

				//中心距離の分だけ第2歯車の作図位置を移動（かさ歯車は除く）
				if(mPairType != GTrain.PairType.Bevel)
				{
					// Moves the centre right by _A1, so gear 2 of a cylindrical pair is drawn at
					// that distance from gear 1. Bevel gears share the same centre, because
					// draftGBevel rotates gear 2 instead.
					mPcen.x = mPcen.x + GTrain.mGPs[mCurPair - 1].mValueForDXF._A1;
				}
			}
		}

		/// <summary>
		/// 円筒歯車の製図
		/// </summary>
		private void draftGHelical()
		{
			// Label size must be computed before the bounding box is built from it.
			setItemTextSize();

			//歯先円と歯底円の大きい方を基準にする
			double aMaxD = Math.Max(mDa, mDf) / 2.0 + mCLLeng;

			//---------------------------------------------------
			//ブロック定義追加
			Point p1;
			// Lower-left corner of a square with half side max(Da, Df)/2 + mCLLeng around the
			// centre. Example: Da = 44 and Df = 35 give a half side of 27, so the corner is (cx -
			// 27, cy - 27).
			p1.x = mPcen.x - aMaxD;
			p1.y = mPcen.y - aMaxD;
			// The same p1 serves as the block base point and, below, as the INSERT point, so the
			// block geometry appears at exactly the coordinates used to define it.
			addBlockToBlock(p1);
			//---------------------------------------------------

			//---歯先円線---
			double rad = mDa / 2.0 ;
			// The tip circle is solid in the outline colour; the root circle is solid and thin;
			// the reference circle uses the centre linetype.
			mBlockList.AddRange(draftCircle(mPcen,rad,mLineTypSol,mLineColSol));

			//---歯底円線---
			rad = mDf / 2.0 ;
			mBlockList.AddRange(draftCircle(mPcen,rad,mLineTypSol,mLineColThi));

			//---基準円線---
			rad = mD / 2.0 ;
			mBlockList.AddRange(draftCircle(mPcen,rad,mLineTypCen,mLineColThi));

			//---軸中心線---
			Point p1a,p1b;
			// The two centre lines cross at mPcen and span the full square, so they overrun the
			// larger circle by mCLLeng at each end.
			p1a.x = mPcen.x - aMaxD;
			p1a.y = mPcen.y;
			p1b.x = mPcen.x + aMaxD;
			p1b.y = mPcen.y;
			mBlockList.AddRange(draftLineTwoPt(p1a,p1b,mLineTypCen,mLineColThi));

			//---歯道中心線---
			p1a.x = mPcen.x;
			// The vertical centre line runs from the top of the square to the bottom.
			p1a.y = mPcen.y + aMaxD;
			p1b.x = mPcen.x;
			p1b.y = mPcen.y - aMaxD;
			mBlockList.AddRange(draftLineTwoPt(p1a,p1b,mLineTypCen,mLineColThi));

			//---テキストを記入---
			Point p2;
			// Labels start 1 unit right of the centre line, at the top edge of the square.
			p2.x = mPcen.x + 1.0;
			p2.y = mPcen.y + aMaxD;
			//最後の行から順に上へ記入する
			for(int i = mItemTextList.Count - 1; i >= 0 ; i--)
			{
				// The loop writes the last label first and steps upward, so the first label ends
				// up on top, and the stack grows above the gear.
				mBlockList.AddRange(draftText(p2,mItemTextList[i],mTextColor));
				p2.y = p2.y + mTextRowHi;
			}

			//---原点からのボックスを計算する---
			Point p3;
			// The box extends right by whichever is larger: the square's half side or the label
			// width plus the 1-unit indent.
			p3.x = mPcen.x + Math.Max(aMaxD,mItemTextWidth + 1.0);
			// p2.y is already above the top label row, and mItemTextHight is added again, so the
			// reported box keeps a further text-height of space above the labels.
			p3.y = p2.y + mItemTextHight;


			//blockを図形に挿入する
			addBlockToEntity(p1);

			//--- ブロック定義済みの後に設定すること
			setViewValue(p1,p3);
		}

		/// <summary>
		/// ウォームの製図
		/// </summary>
		private void draftGWorm()
		{
			// The worm is drawn in side view: its axis is vertical, the diameters run across the x
			// direction and the face width runs along y.
			setItemTextSize();

			//---------------------------------------------------
			//ブロック定義追加
			Point p1,p2,p3;
			double th;

			// Horizontal half extent from the tip diameter; the vertical half extent comes from
			// the face width, each plus mCLLeng.
			double aMaxD = mDa / 2.0 + mCLLeng;
			double aMaxD1 = mB / 2.0 + mCLLeng;
			
			// Lower-left corner of the worm's rectangle, used as both the block base and the
			// INSERT point.
			p1.x = mPcen.x - aMaxD;
			p1.y = mPcen.y - aMaxD1;

			//blcokを始め定義する
			addBlockToBlock(p1);
			//---------------------------------------------------

			//---歯先線---
			th = mDa / 2.0;
			// Vertical tip lines at x = cx ± Da/2, spanning the face width.
			p2.x = p3.x = mPcen.x - th;
			p2.y = mPcen.y + mB / 2.0;
			p3.y = mPcen.y - mB / 2.0 ;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColSol));
			p2.x = p3.x = mPcen.x + th;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColSol));

			//---歯底線---
			th = mDf / 2.0;
			// Root lines are drawn the same way at ± Df/2 in the thin colour.
			p2.x = p3.x = mPcen.x - th;
			p2.y = mPcen.y + mB / 2.0 ;
			p3.y = mPcen.y - mB / 2.0;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColThi));
			p2.x = p3.x = mPcen.x + th;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColThi));

			//---基準線---
			double mnn = mMn * 0.8;
			// Reference lines at ± D/2 extend beyond both faces by 0.8 × module; for mn = 2 that
			// is 1.6 each end.
			th = mD / 2.0;
			p2.x = p3.x = mPcen.x - th;
			p2.y = mPcen.y + mB / 2.0 + mnn;
			p3.y = mPcen.y - mB / 2.0 - mnn;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypCen,mLineColThi));
			p2.x = p3.x = mPcen.x + th;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypCen,mLineColThi));

			//---両端線描画---
			th = mDa / 2.0;
			// Horizontal end lines close the outline across the tip diameter at y = cy ± B/2.
			p2.x = mPcen.x - th;
			p3.x = mPcen.x + th;
			p2.y = p3.y = mPcen.y + mB / 2.0;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColSol));
			p2.y = p3.y = mPcen.y - mB / 2.0;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypSol,mLineColSol));

			//---中心線描画---
			p2.x = mPcen.x - aMaxD;
			// Centre lines: the horizontal one spans the x half extent and the vertical one, along
			// the worm axis, spans the y half extent.
			p2.y = mPcen.y;
			p3.x = mPcen.x + aMaxD;
			p3.y = mPcen.y;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypCen,mLineColThi));
			p2.x = mPcen.x;
			p2.y = mPcen.y + aMaxD1;
			p3.x = mPcen.x;
			p3.y = mPcen.y - aMaxD1;
			mBlockList.AddRange(draftLineTwoPt(p2,p3,mLineTypCen,mLineColThi));

			//---テキストを記入---
			p2.x = mPcen.x + 1.0;
			// Labels start above the top face by mCLLeng and stack upward as in draftGHelical.
			p2.y = mPcen.y + mB / 2.0 + mCLLeng;
			//最後の行から順に上へ記入する
			for(int i = mItemTextList.Count - 1; i >= 0 ; i--)
			{
				mBlockList.AddRange(draftText(p2,mItemTextList[i],mTextColor));
				p2.y = p2.y + mTextRowHi;
			}

			//---原点からのボックスを計算する---
			p3.x = mPcen.x + Math.Max(aMaxD,mItemTextWidth + 1.0);
			// The box top again adds the text height above the last row, and the right edge takes
			// the wider of the outline and the labels.
			p3.y = p2.y + mItemTextHight;


			//blockを図形に挿入する
			addBlockToEntity(p1);

			//--- ブロック定義済みの後に設定すること
			setViewValue(p1,p3);
		}

		/// <summary>
		/// ベベルギヤ
		/// </summary>
		private void draftGBevel()
		{
			// Builds the axial section in a local frame: the pitch-cone apex is at the origin and
			// the gear axis runs down the y axis. The frame is shifted, rotated for gear 2, moved
			// to mPcen, and only then bounded and written.
			setItemTextSize();

			//ポイントの配列
			List<Point> pointL = new List<Point>();
			
			//モジュールの3倍
			double dd1 = mMn * 3.0;
			//モジュールの0.8倍
			double cc = mMn * 0.8;

			// Indices matter below: points 1 to 9 are on the +x side, 10 is the axis end, and 11
			// to 19 are the mirror images of 1 to 9.
			double px, py;

			//歯車の中心ピッチ線上の交点
			pointL.Add(new Point(0.0,0.0));

			// Point 1 is the large-end pitch point, at cone distance Re along a generator at angle
			// δ from the axis. Example: Re = 50 and δ = 30° give (25, -43.3).
			px = mRe * Math.Sin(mDelta * GCalcu.toRad);
			py = mRe * Math.Cos(mDelta * GCalcu.toRad);
			//大端の基準点
			pointL.Add(new Point(px,-py));

			// Point 2 is the large-end tip: point 1 moved outward by ha, perpendicular to the
			// pitch generator. With ha = 2 and δ = 30° that is (26.73, -42.3).
			px = mHa * Math.Cos(mDelta * GCalcu.toRad);
			px = pointL[1].x + px;
			py = mHa * Math.Sin(mDelta * GCalcu.toRad);
			py = pointL[1].y + py;
			//歯先線左側
			pointL.Add(new Point(px,py));
			
			// Point 3 is the large-end root, the same direction inward by hf.
			px = mHf * Math.Cos(mDelta * GCalcu.toRad);
			px = pointL[1].x - px;
			py = mHf * Math.Sin(mDelta * GCalcu.toRad);
			py = pointL[1].y - py;
			//歯底線左側
			pointL.Add(new Point(px,py));
			
			// Point 4 is inward by 3 × module, where the back face meets the bore line; 2–4 and
			// 4–9 later form that back-face edge.
			px = dd1 * Math.Cos(mDelta * GCalcu.toRad);
			px = pointL[1].x - px;
			py = dd1 * Math.Sin(mDelta * GCalcu.toRad);
			py = pointL[1].y - py;
			//基準直径線左側
			pointL.Add(new Point(px,py));
			
			double depp;
			// depp is the length along the tip cone whose projection onto the pitch generator
			// equals the face width b. Point 5 is the small-end tip, found by stepping that far
			// from point 2 toward the apex.
			depp = mB / Math.Cos((mDeltaa - mDelta) * GCalcu.toRad);
			px = depp * Math.Sin(mDeltaa * GCalcu.toRad);
			px = pointL[2].x - px;
			py = depp * Math.Cos(mDeltaa * GCalcu.toRad);
			py = pointL[2].y + py;
			//小端歯先左側
			pointL.Add(new Point(px,py));

			// Point 6 is the small-end root, found the same way along the root cone from point 3.
			depp = mB / Math.Cos((mDelta - mDeltaf) * GCalcu.toRad);
			px = depp * Math.Sin(mDeltaf * GCalcu.toRad);
			px = pointL[3].x - px;
			py = depp * Math.Cos(mDeltaf * GCalcu.toRad);
			py = pointL[3].y + py;
			//小端歯底左側
			pointL.Add(new Point(px,py));
			
			// Point 7 is point 4 moved toward the apex by b along the generator direction, which
			// gives the small-end inner edge.
			px = mB * Math.Sin(mDelta * GCalcu.toRad);
			px = pointL[4].x - px;
			py = mB * Math.Cos(mDelta * GCalcu.toRad);
			py = pointL[4].y + py;
			//小端直径線左側
			pointL.Add(new Point(px,py));

			// Point 8 continues the pitch generator 0.8 × module beyond the large end, giving the
			// end of the drawn pitch centre line.
			px = cc * Math.Sin(mDelta * GCalcu.toRad);
			px = pointL[1].x + px;
			py = cc * Math.Cos(mDelta * GCalcu.toRad);
			py = pointL[1].y - py;
			//中心線
			pointL.Add(new Point(px,py));

			// Point 9 drops straight down from point 4 to y = -mA, and point 10 puts the axis end
			// a further mCLLeng below it on x = 0.
			px = pointL[4].x;
			py = -1.0 * mA;
			//歯底線を折り返す為の座標
			pointL.Add(new Point(px,py));

			py = -1.0 * mA - mCLLeng;
			pointL.Add(new Point(0.0,py));

			//左側を折り返す
			List<Point> Pt2 = new List<Point>();
			// The loop mirrors points 1 to 9 across the axis into indices 11 to 19; the apex (0)
			// and axis end (10) are not mirrored.
			for(int i = 0; i <= 8; i++)
			{
				Pt2.Add(new Point(pointL[i+1].x * -1.0,pointL[i+1].y));
			}
			pointL.AddRange(Pt2);

			//Gearをセンター上に移動させる(もともとはギヤ原点が歯面と第1組ピッチ円と線上の交線なので)
			double fixX;
			double fixY;
			// Every point moves down by m_A - mA; the shift is the same for all points, so the
			// shape is unchanged.
			double shiftY = m_A - mA;
			for(int i = 0; i < pointL.Count; i++)
			{
				fixX = pointL[i].x;
				fixY = pointL[i].y - shiftY;
				pointL[i] = new Point(fixX,fixY);
			}

			//第2組が指し示す軸の角度回転させる(ひねる)
			if(mCurGear == 2)
			{
				// Gear 2 is rotated counterclockwise by Σ degrees about the local origin, which
				// becomes mPcen after the move below. The two cones then meet at the shaft angle.
				pointRotate(mSigma,ref pointL);
			}

			//移動座標と移動したいセンター座標の座標差で移動
			pointMove(new Point(0.0,0.0),mPcen,ref pointL);

			//矩形を算出（ブロックの(0,0)を求める）
			Point pMin = new Point(mPcen.x, mPcen.y);
			// Bounds start at mPcen rather than at the first point, so the centre is always inside
			// the box.
			Point pMax = new Point(mPcen.x, mPcen.y);
			// Scans all 20 points for the block's lower-left corner, which later becomes the block
			// base and the INSERT point.
			for(int i = 0; i < pointL.Count; i++)
			{
				if(pMin.x > pointL[i].x)
				{
					pMin.x = pointL[i].x;
				}
				if(pMin.y > pointL[i].y)
				{
					pMin.y = pointL[i].y;
				}
				if(pMax.x < pointL[i].x)
				{
					pMax.x = pointL[i].x;
				}
				if(pMax.y < pointL[i].y)
				{
					pMax.y = pointL[i].y;
				}
			}

			//テキスト位置を算出
			Point pText;
			// Gear 1 labels go below the outline, top-down from one row under pMin.y; the box
			// grows down by the text height and right if the labels are wider.
			if(mCurGear == 1)
			{
				pText.x = mPcen.x + + 1.0;
				pText.y = pMin.y - mTextRowHi;
				pMin.y = pMin.y - mItemTextHight;
				if(pMax.x - mPcen.x < mItemTextWidth + 1.0)
				{
					pMax.x = pText.x + mItemTextWidth;
				}
			}
			else
			{
				// Gear 2 labels go to the right of the rotated outline, starting at the centre
				// height and stacking upward; the box always widens to cover them.
				pText.x = pMax.x + 1.0;
				pText.y = mPcen.y;
				pMax.x = pText.x + mItemTextWidth;
				if(pMax.y - mPcen.y < mItemTextHight)
				{
					pMax.y = pText.y + mItemTextHight;
				}
			}

			//blcokを始め定義する
			addBlockToBlock(pMin);

			// BLOCK is opened only now, because its base point pMin depends on the label placement
			// just computed.
			Point p2a,p2b;
		
			//---中心線---
			p2a = pointL[0];
			// Centre lines run from the apex to the axis end and along both pitch generators, to
			// points 8 and 18.
			p2b = pointL[10];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypCen,mLineColThi));
			p2a = pointL[0];
			p2b = pointL[8];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypCen,mLineColThi));
			p2a = pointL[0];
			p2b = pointL[18];
			mBlockList.AddRange(draftLineTwoPt(p2a ,p2b,mLineTypCen,mLineColThi));

			//---歯先と歯先を結ぶ
			p2a = pointL[5];
			// Tip lines join small-end and large-end tips on each side (5–2 and 15–12); root lines
			// do the same with points 6–3 and 16–13.
			p2b = pointL[2];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[15];
			p2b = pointL[12];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));

			//---歯底と歯底を結ぶ
			p2a = pointL[6];
			p2b = pointL[3];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColThi));
			p2a = pointL[16];
			p2b = pointL[13];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColThi));

			//---小端と大端を結ぶ---
			p2a = pointL[5];
			// Small-end faces join each small-end tip to its inner edge point, 5–7 and 15–17.
			p2b = pointL[7];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[15];
			p2b = pointL[17];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));

			//---各歯先、各歯底から軸に引かれる補助線
			p2a = pointL[7];
			// These lines close the section: 7–17 across the small end, then 2–4–9 and 12–14–19
			// down each back face, and 9–19 across the bottom.
			p2b = pointL[17];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[2];
			p2b = pointL[4];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[4];
			p2b = pointL[9];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[12];
			p2b = pointL[14];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[14];
			p2b = pointL[19];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));
			p2a = pointL[9];
			p2b = pointL[19];
			mBlockList.AddRange(draftLineTwoPt(p2a,p2b,mLineTypSol,mLineColSol));

			//---中心点を描画---
			mBlockList.AddRange(draftPoint(mPcen,mLineTypSol,mLineColSol));

			//---テキストを記入
			if(mCurGear == 1)
			{
				// Gear 1 writes labels top-down, matching the placement below the outline; gear 2
				// writes them bottom-up, like the cylindrical gears.
				for(int i = 0; i < mItemTextList.Count; i++)
				{
					mBlockList.AddRange(draftText(pText,mItemTextList[i],mTextColor));
					pText.y = pText.y - mTextRowHi;
				}
			}
			else
			{
				for(int i = mItemTextList.Count - 1; i >= 0 ; i--)
				{
					mBlockList.AddRange(draftText(pText,mItemTextList[i],mTextColor));
					pText.y = pText.y + mTextRowHi;
				}
			}

			//blockを図形に挿入する
			addBlockToEntity(pMin);

			//--- ブロック定義済みの後に設定すること
			setViewValue(pMin,pMax);
		}
		
		/// <summary>
		/// 外歯車の歯形
		/// </summary>
		/// <param name="outg"></param>
		private void addGearToothExternal(bool outg)
		{
			//それぞれの歯形のX,Y用のリスト
			List<Point> PA = new List<Point>();
			// PA holds one flank of a single tooth and PB its mirror image; only one tooth is
			// drawn per gear.
			List<Point> PB = new List<Point>();

			//歯形の点数
			int pc = 12;
			//インボリュート区間の分割数
			int pd = 5;

			//各点の半径と角度
			double[] GrY = new double[pc];
			// There are 12 points, indexed 0 to 11: a start pair, five steps up to the reference
			// circle at index 6, and five more up to the tip circle at index 11.
			double[] ArG = new double[pc];
			double[] BrG = new double[pc];

			double rr;
			double Range;
			double rx,ry,bx,by;

			double As;
			int i;

			//区間格納用
			double dt;
			// dt holds the radial step first and the reference-circle involute angle later.
			dt = 0.0;

			//区間を計算
			double rrb = mDb / 2.0;
			//基礎円直径が歯底円直径以上ならば
			if(mDb >= mDf)
			{
				// When the base circle is at or above the root circle, the flank starts with a
				// radial line from the root (point 0) to the base circle (point 1), where the
				// involute begins.
				GrY[0] = mDf / 2.0 ;
				ArG[0] = 0.0 ;
				BrG[0] = 0.0 ;

				GrY[1] = rrb ;
				ArG[1] = 0.0;
				BrG[1] = 0.0;
				// Example: m = 2, z = 20, α = 20° gives D = 40, Db ≈ 37.59 and Df = 35. The step
				// is (20 - 18.79)/5 ≈ 0.241, so radii 2 to 5 are about 19.03, 19.28, 19.52 and
				// 19.76.
				dt = (mD / 2.0 - rrb) / pd;
			}
			else
			{
				// Otherwise the involute is cut off at the root circle. Point 0 is put on the base
				// circle only as a placeholder, which the drawing code below skips.
				GrY[0] = rrb;
				ArG[0] = 0.0 ;
				BrG[0] = 0.0 ;

				GrY[1] = mDf / 2.0 ;
				// acos(rb/r) is the pressure angle at radius r; r is never below rb here, so the
				// argument stays within [0, 1].
				Range = Math.Acos(rrb / (mDf / 2.0));
				ArG[1] = GCalcu.calcuInvolute(Range);
				BrG[1] = 0.0;
				dt = (mD / 2.0 - mDf / 2.0) / pd;
			}
			//基準円までの歯元側
			for(i = 1; i <= 4; i++)
			{
				rr = GrY[i] + dt ;
				GrY[i + 1] = rr ;
				// Each radius gets the involute function of its pressure angle as its polar angle
				// relative to the involute's start on the base circle.
				Range = Math.Acos(rrb / rr);

				ArG[i + 1] = GCalcu.calcuInvolute(Range);
				BrG[i + 1] = 0.0;
			}
			//基準円
			rr = mD / 2.0;
			GrY[6] = rr;
			Range = Math.Acos(rrb / rr);
			ArG[6] = GCalcu.calcuInvolute(Range);
			BrG[6] = 0.0;
			// Tip-side step: with Da = 44, dt = (22 - 20)/5 = 0.4, so radii 7 to 10 are 20.4,
			// 20.8, 21.2 and 21.6 and point 11 is 22.
			dt = (mDa / 2.0 - rr )/ pd;
			//歯先側
			for(i = 6; i <= 9; i++)
			{
				rr = GrY[i] + dt;
				GrY[i + 1] = rr;
				Range = Math.Acos(rrb / rr);

				ArG[i + 1] = GCalcu.calcuInvolute(Range);
				BrG[i + 1] = 0.0;
			}
			//歯先円
			rr = mDa / 2.0 ;
			GrY[11] = rr ;
			Range = Math.Acos(rrb / rr);

			ArG[11] = GCalcu.calcuInvolute(Range);
			BrG[11] = 0.0;

			// Subtracting the reference-circle angle makes the flank cross the reference circle at
			// angle 0 before the tooth-thickness offset is applied.
			dt = ArG[6] ;

			// Half the tooth thickness expressed as an angle, since π·s/(π·d) = (s/2)/(d/2).
			// Example: s = 3.1416 and d = 40 give 0.0785 rad (4.5°).
			As = Math.PI * m_St / (mD * Math.PI) ;	// 基準円上の歯厚角

			for(i = 0; i < pc; i++)
			{
				// The flank now crosses the reference circle at -As; points further out have
				// larger angles, so the flank leans toward the tooth centre line on +x.
				ArG[i] = ArG[i] - dt - As ;
			}

			for(i = 0; i < pc; i++)
			{
				// The mirrored flank crosses at +As, so the tooth is symmetric about the positive
				// x axis.
				BrG[i] = ArG[i] * -1.0 ;
			}

			// s is half the angular pitch. Example: mPAngt = 18 gives 9°, about 0.157 rad.
			double s = mPAngt / 2.0 * GCalcu.toRad;
			// For two external gears, gear 1's tooth points along +x toward gear 2. Gear 2 is
			// turned by π so its tooth faces back, plus s so that a tooth space, not a tooth,
			// faces gear 1.
			if(outg)
			{
				//第2歯車は噛み合い位置まで回転させる
				if(mCurGear == 2)
				{
					for(i=0;i<pc;i++)
					{
						ArG[i] = ArG[i] + Math.PI + s;
					}
					for(i=0;i<pc;i++)
					{
						BrG[i] = BrG[i] + Math.PI + s;
					}
				}
			}
			else
			{
				// Pinion inside an internal gear: as gear 1 it is turned by π; as gear 2 it is
				// turned back by s. This pairs with the rotation used in addGearToothInternal.
				if(mCurGear == 1)
				{
					for(i=0;i<pc;i++)
					{
						ArG[i] = ArG[i] + Math.PI;
					}
					for(i=0;i<pc;i++)
					{
						BrG[i] = BrG[i] + Math.PI;
					}
				}
				else
				{
					for(i=0;i<pc;i++)
					{
						ArG[i] = ArG[i] - s;
					}
					for(i=0;i<pc;i++)
					{
						BrG[i] = BrG[i] - s;
					}
				}
			}
			// Converts each polar point (radius, angle) to Cartesian coordinates around the
			// origin; the points are then translated to mPcen.
			for(i=0;i<pc;i++)
			{
				//歯面の座標
				rx = GrY[i] * Math.Cos(ArG[i]);
				ry = GrY[i] * Math.Sin(ArG[i]);
				Point rP = new Point(rx,ry);
				PA.Add(rP);

				bx = GrY[i] * Math.Cos(BrG[i]);
				by = GrY[i] * Math.Sin(BrG[i]);
				Point bP = new Point(bx,by);
				PB.Add(bP);
			}

			//PAとPBをBaseから、中心座標に持ってくる
			pointMove(new Point(0.0,0.0),mPcen, ref PA);
			pointMove(new Point(0.0,0.0),mPcen, ref PB);

			//歯底円より基礎円が大きければ
			if (mDb > mDf)
			{
				//歯底円から基礎円までを直線で結ぶ
				mBlockList.AddRange(draftLineTwoPt(PA[0],PA[1],mLineTypSol,mLineColThi));
				// The radial segment is drawn only when Db > Df. At equality, points 0 and 1
				// coincide, because both use the same radius and angle.
				mBlockList.AddRange(draftLineTwoPt(PB[0],PB[1],mLineTypSol,mLineColThi));
			}

			//最初の点以外をポリラインにする
			List<Point> rp = PA.GetRange(1,PA.Count - 1);
			// Point 0 is always left out of the polylines: it is either the start of the radial
			// segment or the base-circle placeholder. Each polyline therefore has 11 vertices.
			List<Point> lp = PB.GetRange(1,PA.Count - 1);

			// Both flanks go into mBlockList, so they belong to the BLOCK that draftGear closes
			// after this call.
			mBlockList.AddRange(draftPolyline(ref rp ,mLineTypSol,mLineColThi));
			mBlockList.AddRange(draftPolyline(ref lp ,mLineTypSol,mLineColThi));	
		}

		/// <summary>
		/// 内歯車の歯形
		/// </summary>
		private void addGearToothInternal()
		{
			//それぞれの歯形のX,Y用のリスト
			List<Point> PA = new List<Point>();
			List<Point> PB = new List<Point>();

			//歯形の点数
			int pc = 12;
			//インボリュート区間の分割数
			int pd = 5;

			//各点の半径と角度
			double[] GrY = new double[pc];
			double[] ArG = new double[pc];
			double[] BrG = new double[pc];

			double rr;
			double Range;
			double rx,ry,bx,by;

			double As;
			int i;

			//区間格納用
			double dt;
			dt = 0.0;

			//区間を計算
			double rrb = mDb / 2.0;
			// Internal gear: the tip circle lies inside the reference circle and the root circle
			// outside it, so Da takes the role Df has for external gears, and the profile runs
			// outward to the root.
			if(mDb >= mDa)
			{
				GrY[0] = mDa / 2.0 ;
				ArG[0] = 0.0 ;
				BrG[0] = 0.0 ;

				GrY[1] = rrb ;
				ArG[1] = 0.0 ;
				BrG[1] = 0.0 ;
				// The step from the base circle (or the tip) up to the reference circle is one
				// fifth of the gap, the same as for external gears.
				dt = (mD / 2.0 - rrb) / pd;
			}
			else
			{
				GrY[0] = rrb ;
				ArG[0] = 0.0 ;
				BrG[0] = 0.0 ;
				GrY[1] = mDa / 2.0 ;

				Range = Math.Acos(rrb / (mDa / 2.0));

				ArG[1] = GCalcu.calcuInvolute(Range);
				BrG[1] = 0.0;

				dt = (mD / 2.0 - mDa / 2.0) / pd;
			}

			for(i=1; i <= 4; i++)
			{
				rr = GrY[i] + dt;
				GrY[i + 1] = rr ;
				Range = Math.Acos(rrb / rr);

				ArG[i + 1] = GCalcu.calcuInvolute(Range);
				BrG[i + 1] = 0.0;
			}

			rr = mD / 2.0 ;
			GrY[6] = rr;
			Range = Math.Acos(rrb / rr);
			ArG[6] = GCalcu.calcuInvolute(Range);
			BrG[6] = 0.0;

			// dt is positive here because the internal root circle is larger than the reference
			// circle.
			dt = (mDf / 2.0 - rr) / pd;

			for(i = 6; i <= 9; i++)
			{
				rr = GrY[i] + dt;
				GrY[i + 1] = rr;
				Range = Math.Acos(rrb / rr);

				ArG[i + 1] = GCalcu.calcuInvolute(Range);
				BrG[i + 1] = 0.0;
			}

			rr = mDf / 2.0 ;
			GrY[11] = rr ;
			Range = Math.Acos(rrb / rr);

			ArG[11] = GCalcu.calcuInvolute(Range);
			BrG[11] = 0.0;

			// As before, this normalises the flank angle at the reference circle to 0.
			dt = ArG[6] ;

			As = Math.PI * m_St / (mD * Math.PI) ;	// 基準円上の歯厚角

			for(i=0;i<pc;i++)
			{
				// The sign of As is reversed compared with the external gear, so flank A crosses
				// the reference circle at +As and flank B at -As.
				ArG[i] = ArG[i] - dt + As ;
			}

			for(i = 0; i < pc;i++)
			{
				BrG[i] = ArG[i] * -1.0 ;
			}

			// As gear 2, the internal gear is turned by π - s. As gear 1 it stays unrotated,
			// matching the external gear's rotation of -s for that case.
			if(mCurGear == 2)
			{
				//噛み合い位置まで回転させる
				double s = mPAngt / 2.0 * GCalcu.toRad;
				for(i = 0; i < pc; i++)
				{
					ArG[i] = ArG[i] - s + Math.PI ;
					BrG[i] = BrG[i] - s + Math.PI ;
				}
			}

			for(i = 0; i < pc;i++)
			{
				rx = GrY[i] * Math.Cos(ArG[i]);
				ry = GrY[i] * Math.Sin(ArG[i]);
				Point rP = new Point(rx,ry);
				PA.Add(rP);

				bx = GrY[i] * Math.Cos(BrG[i]);
				by = GrY[i] * Math.Sin(BrG[i]);
				Point bP = new Point(bx,by);
				PB.Add(bP);
			}

			//PAとPBをBaseから、中心座標に持ってくる
			pointMove(new Point(0.0,0.0),mPcen, ref PA);
			pointMove(new Point(0.0,0.0),mPcen, ref PB);

			//歯先円より基礎円が大きければ
			if (mDb > mDa)
			{
				//歯先円から基礎円までを直線で結ぶ
				mBlockList.AddRange(draftLineTwoPt(PA[0],PA[1],mLineTypSol,mLineColThi));
				mBlockList.AddRange(draftLineTwoPt(PB[0],PB[1],mLineTypSol,mLineColThi));
			}

			//最初の点以外をポリラインにする
			List<Point> rp = PA.GetRange(1,PA.Count - 1);
			// As for external gears, the 11 points after point 0 form each flank polyline.
			List<Point> lp = PB.GetRange(1,PA.Count - 1);

			mBlockList.AddRange(draftPolyline(ref rp ,mLineTypSol,mLineColThi));
			mBlockList.AddRange(draftPolyline(ref lp ,mLineTypSol,mLineColThi));	
		}

		/// <summary>
		/// ウォーム
		/// </summary>
		private void addGearToothWorm()
		{
			List<Point> pL = new List<Point>();

			//歯形の直線の端点
			Point O = new Point(0.0,0.0);
			// The rack-like profile is drawn in a local frame where x runs radially outward from
			// the root line and y runs along the worm axis. A sits on the reference line (x = hf)
			// at half the tooth thickness.
			Point A = new Point(mHf,m_St / 2.0);
			double ht;
			double alphat = mAlphat * GCalcu.toRad;
			// Across the dedendum the flank widens by hf·tan α toward the root.
			ht = mHf * Math.Tan(alphat);
			// B and C are the root-line ends of the two flanks, symmetric about y = 0.
			Point B = new Point(0.0,A.y + ht);
			Point C = new Point(0.0,-1.0 * B.y);
			ht = mHa * Math.Tan(alphat);
			// D and E are the tip-line ends, narrowed by ha·tan α. Example: hf = 2.5, ha = 2, s/2
			// = 1.57 and α = 20° give B.y ≈ 2.48 and D ≈ (4.5, 0.84).
			Point D = new Point(mHf + mHa ,A.y - ht);
			Point E = new Point(D.x,-1.0 * D.y);

			pL.Add(B);
			pL.Add(D);
			pL.Add(C);
			pL.Add(E);

			// The local origin is moved to the root line on the right side of the worm, at x = cx
			// + Df/2, so the profile sits against the outline drawn by draftGWorm.
			Point cen = new Point(mPcen.x + mDf / 2.0,mPcen.y);

			pointMove(O,cen,ref pL);

			//ウォームの歯形は、ラック同等なので、直線
			mBlockList.AddRange(draftLineTwoPt(pL[0],pL[1],mLineTypSol,mLineColThi));
			// Each flank is a single straight line, B–D and C–E; the tip and root lines come from
			// the worm outline, not from this routine.
			mBlockList.AddRange(draftLineTwoPt(pL[2],pL[3],mLineTypSol,mLineColThi));
		}

		/// <summary>
		/// 点群を移動
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="pl"></param>
		private void pointMove(Point p1,Point p2,ref List<Point> pl)
		{
			double fixX;
			double fixY;

			// Translates every point by p2 - p1, so a point at p1 lands on p2; draftGBevel and the
			// tooth routines pass the origin as p1 to move geometry to mPcen.
			fixX = p2.x - p1.x;
			fixY = p2.y - p1.y;
			for(int i = 0; i < pl.Count; i++)
			{
				// Elements are replaced, not edited, because indexing a List<Point> returns a copy
				// of the struct.
				pl[i] = new Point(pl[i].x + fixX,pl[i].y + fixY);
			}
		}

		/// <summary>
		/// ポイントを回転させる（引数はポイントではなくリスト）
		/// </summary>
		/// <param name="deg"></param>
		/// <param name="pl"></param>
		private void pointRotate(double deg, ref List<Point> pl)
		{
			// deg is in degrees; rotation is counterclockwise about the origin, matching the
			// $ANGDIR = 0 set in the header.
			double rad = deg * GCalcu.toRad;
			double nx;
			double ny;
			for(int i = 0; i < pl.Count; i++)
			{
				// Standard 2-D rotation. Example: (1, 0) rotated by 90° becomes (0, 1).
				nx = pl[i].x * Math.Cos(rad) - pl[i].y * Math.Sin(rad);
				ny = pl[i].x * Math.Sin(rad) + pl[i].y * Math.Cos(rad);
				pl[i] = new Point(nx,ny);
			}
		}

		/// <summary>
		/// 点群を移動、回転
		/// </summary>
		/// <param name="deg"></param>
		/// <param name="pl"></param>
		/// <param name="p0"></param>
		private void pointRotate(double deg, ref List<Point> pl,Point p0)
		{
			//p0の中心から、pl移動、回転、p0へ戻す 
			Point cen = new Point(0.0,0.0);
			// Moves p0 to the origin, rotates, then moves back, so the rotation centre is p0
			// instead of the origin.
			pointMove(p0,cen,ref pl);
			pointRotate(deg,ref pl);
			pointMove(cen,p0,ref pl);
		}

		/// <summary>
		/// Block定義へ
		/// </summary>
		/// <param name="bp"></param>
		private void addBlockToBlock(Point bp)
		{
            // Opens the current gear's BLOCK with base point bp; the drafting entities that follow
            // are appended until draftGear adds ENDBLK.
            mBlockList.Add("  0");
            mBlockList.Add("BLOCK");
            mBlockList.Add("  8");
            mBlockList.Add("0");
            mBlockList.Add("  2");
            // The block name appears twice, in group 2 and group 3, and must match the INSERT
            // written by addBlockToEntity.
            mBlockList.Add(mBlock);
            mBlockList.Add(" 70");
            mBlockList.Add("     0");
            mBlockList.Add(" 10");
            // Coordinates are written with the default ToString of double.
            mBlockList.Add(bp.x.ToString());
            mBlockList.Add(" 20");
            mBlockList.Add(bp.y.ToString());
            mBlockList.Add(" 30");
            mBlockList.Add("0.0");
            mBlockList.Add("  3");
            mBlockList.Add(mBlock);
            mBlockList.Add("  1");
            mBlockList.Add("");
        }

		/// <summary>
		/// EntityBlock定義へ
		/// </summary>
		/// <param name="bp"></param>
		private void addBlockToEntity(Point bp)
		{
            // Places one INSERT of the current block on layer 1, at the same point used as the
            // block base, so no offset is applied.
            mEntityList.Add("  0");
            mEntityList.Add("INSERT");
            mEntityList.Add("  8");
            mEntityList.Add("1");
            mEntityList.Add("  2");
            mEntityList.Add(mBlock);
            mEntityList.Add(" 10");
            mEntityList.Add(bp.x.ToString());
            mEntityList.Add(" 20");
            mEntityList.Add(bp.y.ToString());
            mEntityList.Add(" 30");
            mEntityList.Add("0.0");
		}

		/// <summary>
		/// 最終位置の算出
		/// </summary>
		private void setViewValue(Point bp1, Point bp2)
		{
			//製図範囲の最小値
			if(bp1.x < mExtMin.x)
			{
			    // Only grows the extents: bp1 can lower the minimum and bp2 can raise the maximum,
			    // but neither can shrink an extent already reached.
			    mExtMin.x = bp1.x;
			}
			if(bp1.y < mExtMin.y)
			{
				mExtMin.y = bp1.y;
			}
			//製図範囲の最大値
			if(bp2.x > mExtMax.x)
			{
				mExtMax.x = bp2.x;
			}
			if(bp2.y > mExtMax.y)
			{
				mExtMax.y = bp2.y;
			}

			//Viewportの中心を求める
			mVportCen.x = (mExtMax.x + mExtMin.x) / 2.0;
			// The viewport centre is recomputed from the whole extents after each gear, so the
			// last call gives the final value.
			mVportCen.y = (mExtMax.y + mExtMin.y) / 2.0;

			//作図範囲の幅と高さを求める
			mMaxW = mExtMax.x - mExtMin.x;
			// The view height is the larger of width and height. Example: extents from (-40, -95)
			// to (120, 30) give a centre of (40, -32.5), W = 160, H = 125 and a view height of
			// 160.
			mMaxH = mExtMax.y - mExtMin.y;

			//Viewport情報表示高さを求める,横が長い場合が多くなるイメージ
			mVportVieH = Math.Max(mMaxW, mMaxH);
		}

		/// <summary>
		/// ブロックセクション終了部
		/// </summary>
		private void makeEndBlockSection()
		{
			//ブロックセクション定義を終了する
			mBlockList.Add("  0");
			// Closes the BLOCKS section after every per-gear block has its ENDBLK.
			mBlockList.Add("ENDSEC");
		}

		/// <summary>
		/// エンティティセクション終了部
		/// </summary>
		private void makeEndEntitySection()
		{
			// ENTITIES is closed and EOF appended here, so this list has to be the last one copied
			// into mOutputList.
			mEntityList.Add("  0");
			mEntityList.Add("ENDSEC");
			mEntityList.Add("  0");
			mEntityList.Add("EOF");
		}

		/// <summary>
		/// ヘッダ部
		/// </summary>
		private void makeHeaderSection()
		{
			// Must run after drafting, because $EXTMIN and $EXTMAX read the final running extents.
			mHeaderList.Add("  0");
			mHeaderList.Add("SECTION");

			//ヘッダセクションを開始定義する
			mHeaderList.Add("  2");
			mHeaderList.Add("HEADER");

			//DXFのバージョンを設定
			mHeaderList.Add("  9");
			// Group 9 names each header variable, and the following pair gives its value.
			mHeaderList.Add("$ACADVER");
			mHeaderList.Add("  1");
			mHeaderList.Add(mDxfVersion);

			//シートの文字コードを設定
			mHeaderList.Add("  9");
			mHeaderList.Add("$DWGCODEPAGE");
			mHeaderList.Add("  3");
			mHeaderList.Add(mDxfCodeP);		//日本語

			//基準座標を設定
			mHeaderList.Add("  9");
			// The insertion base is fixed at the origin, independent of where the gears are drawn.
			mHeaderList.Add("$INSBASE");
			mHeaderList.Add(" 10");
			mHeaderList.Add("0.0");
			mHeaderList.Add(" 20");
			mHeaderList.Add("0.0");
			mHeaderList.Add(" 30");
			mHeaderList.Add("0.0");

			//描画最小点を設定
			mHeaderList.Add("  9");
			// Written from mExtMin and mExtMax, which always include the origin because they start
			// there.
			mHeaderList.Add("$EXTMIN");
			mHeaderList.Add(" 10");
			mHeaderList.Add(mExtMin.x.ToString());
			mHeaderList.Add(" 20");
			mHeaderList.Add(mExtMin.y.ToString());
			mHeaderList.Add(" 30");
			mHeaderList.Add("0.0");

			//描画最大点を設定
			mHeaderList.Add("  9");
			mHeaderList.Add("$EXTMAX");
			mHeaderList.Add(" 10");
			mHeaderList.Add(mExtMax.x.ToString());
			mHeaderList.Add(" 20");
			mHeaderList.Add(mExtMax.y.ToString());
			mHeaderList.Add(" 30");
			mHeaderList.Add("0.0");

			//現在の線種
			mHeaderList.Add("  9");
			// The current linetype and colour are BYLAYER (ACI 256), so new entities would follow
			// their layer.
			mHeaderList.Add("$CELTYPE");
			mHeaderList.Add("  6");
			mHeaderList.Add("BYLAYER");

			//現在の線色
			mHeaderList.Add("  9");
			mHeaderList.Add("$CECOLOR");
			mHeaderList.Add(" 62");
			mHeaderList.Add("   256");

			//単位を設定
			mHeaderList.Add("  9");
			// Linear units 2 are decimal; angular units 0 are decimal degrees.
			mHeaderList.Add("$LUNITS");
			mHeaderList.Add(" 70");
			mHeaderList.Add("     2");  //10進数

			//単位を設定
			mHeaderList.Add("  9");
			mHeaderList.Add("$AUNITS");
			mHeaderList.Add(" 70");
			mHeaderList.Add("     0");  //10進数

			//角度0を設定
			mHeaderList.Add("  9");
			mHeaderList.Add("$ANGBASE");
			mHeaderList.Add(" 50");
			mHeaderList.Add("0.0");

			//角度方向を設定
			mHeaderList.Add("  9");
			// Zero means counterclockwise angles, the direction pointRotate uses.
			mHeaderList.Add("$ANGDIR");
			mHeaderList.Add(" 70");
			mHeaderList.Add("     0");  //反時計回りが正(xからy)

			mHeaderList.Add("  0");
			mHeaderList.Add("ENDSEC");
		}

		/// <summary>
		/// テーブル定義
		/// </summary>
		private void makeTableSection()
		{
			// Builds VPORT, LTYPE, LAYER and STYLE tables; the viewport values must already be
			// final, so this runs after drafting.
			mTableList.Add("  0");
			mTableList.Add("SECTION");

			//テーブルセクションを開始定義する
			mTableList.Add("  2");
			mTableList.Add("TABLES");

			//VPORT(viewport)テーブルを開始定義する
			mTableList.Add("  0");
			mTableList.Add("TABLE");
			mTableList.Add("  2");
			mTableList.Add("VPORT");
			mTableList.Add(" 70");
			mTableList.Add("     1");

			//現在のビューポートの定義追加
			mTableList.Add("  0");
			// The *ACTIVE viewport opens centred on the drawing extents with a view height
			// covering the larger extent.
			mTableList.Add("VPORT");
			mTableList.Add("  2");
			mTableList.Add("*ACTIVE");
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add(" 10");
			mTableList.Add("0.0");
			mTableList.Add(" 20");
			mTableList.Add("0.0");
			mTableList.Add(" 11");
			mTableList.Add("1.0");
			mTableList.Add(" 21");
			mTableList.Add("1.0");
			mTableList.Add(" 12");
			// Groups 12 and 22 take the centre from setViewValue.
			mTableList.Add(mVportCen.x.ToString());
			mTableList.Add(" 22");
			mTableList.Add(mVportCen.y.ToString());
			mTableList.Add(" 40");
			// Group 40 is the view height, and group 41 is a fixed 1.65 aspect ratio.
			mTableList.Add(mVportVieH.ToString());
			mTableList.Add(" 41");
			mTableList.Add("1.65");
			mTableList.Add(" 51");
			mTableList.Add("0.0");
			mTableList.Add(" 71");
			mTableList.Add("     0");


			//VPORT(viewport)テーブルを終了定義する
			mTableList.Add("  0");
			mTableList.Add("ENDTAB");

			//LTYPE(line type)テーブルを開始定義する
			mTableList.Add("  0");
			mTableList.Add("TABLE");
			mTableList.Add("  2");
			mTableList.Add("LTYPE");
			mTableList.Add(" 70");
			// The table count is 8, matching the eight addTableLType calls below.
			mTableList.Add("     8");

			//SOLIDの線種
			addTableLType("CONTINUOUS","Solid line");
			// Group 73 is the number of dash elements and group 40 the pattern length; group 49
			// lists the elements, with negative values as gaps.
			mTableList.Add(" 73");
			mTableList.Add("     0");
			mTableList.Add(" 40");
			mTableList.Add("0.0");

			//DASHEDの線種
			addTableLType("DASHED","Dashed");
			mTableList.Add(" 73");
			mTableList.Add("     2");
			mTableList.Add(" 40");
			// The pattern length equals the sum of absolute element lengths: 7 + 8 = 15.
			mTableList.Add("15.0");
			mTableList.Add(" 49");
			mTableList.Add("7.0");
			mTableList.Add(" 49");
			mTableList.Add("-8.0");

			//DOTTEDの線種
			addTableLType("DOTTED","Dotted");
			mTableList.Add(" 73");
			mTableList.Add("     2");
			mTableList.Add(" 40");
			mTableList.Add("1.0");
			mTableList.Add(" 49");
			mTableList.Add("0.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");

			//DOT_CENTERの線種
			addTableLType("DOT_CENTER","Dot_Center");
			// DOT_CENTER is the linetype mLineTypCen refers to; its elements 12, -1, 0, -1 add up
			// in absolute value to 14.
			mTableList.Add(" 73");
			mTableList.Add("     4");
			mTableList.Add(" 40");
			mTableList.Add("14.0");
			mTableList.Add(" 49");
			mTableList.Add("12.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("0.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");

			
			//LONG_DASHEDの線種
			addTableLType("LONG_DASHED", "Long_Dashed");
			mTableList.Add(" 73");
			mTableList.Add("     2");
			mTableList.Add(" 40");
			mTableList.Add("15.0");
			mTableList.Add(" 49");
			mTableList.Add("10.0");
			mTableList.Add(" 49");
			mTableList.Add("-5.0");

			//DASH_CENTERの線種
			addTableLType("DASH_CENTER","Dash_Center");
			mTableList.Add(" 73");
			mTableList.Add("     4");
			mTableList.Add(" 40");
			mTableList.Add("14.0");
			mTableList.Add(" 49");
			mTableList.Add("11.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("1.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");

			//PHANTOMの線種
			addTableLType("PHANTOM","Phantom");
			mTableList.Add(" 73");
			mTableList.Add("     6");
			mTableList.Add(" 40");
			mTableList.Add("13.0");
			mTableList.Add(" 49");
			mTableList.Add("10.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("0.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("0.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");

			//CENTER_DASH_DASHの線種
			addTableLType("CENTER_DASH_DASH","Center_Dash_Dash");
			mTableList.Add(" 73");
			mTableList.Add("     6");
			mTableList.Add(" 40");
			mTableList.Add("14.0");
			mTableList.Add(" 49");
			mTableList.Add("9.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("1.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");
			mTableList.Add(" 49");
			mTableList.Add("1.0");
			mTableList.Add(" 49");
			mTableList.Add("-1.0");

			//LTYPE(line type)テーブルを終了定義する
			mTableList.Add("  0");
			mTableList.Add("ENDTAB");

			//LAYER(layer)テーブルを開始定義する
			mTableList.Add("  0");
			mTableList.Add("TABLE");
			mTableList.Add("  2");
			mTableList.Add("LAYER");
			mTableList.Add(" 70");
			// The layer count is 2: layer 0 holds the block definitions and layer 1 holds the
			// INSERTs and all drawn entities.
			mTableList.Add("     2");

			//レイヤ0
			mTableList.Add("  0");
			mTableList.Add("LAYER");
			mTableList.Add("  2");
			mTableList.Add("0");
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add(" 62");
			mTableList.Add("     7");
			mTableList.Add("  6");
			mTableList.Add("CONTINUOUS");

			//レイヤ1
			mTableList.Add("  0");
			mTableList.Add("LAYER");
			mTableList.Add("  2");
			mTableList.Add("1");
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add(" 62");
			mTableList.Add("     7");
			mTableList.Add("  6");
			mTableList.Add("CONTINUOUS");

			//LAYER(layer)テーブルを終了定義する
			mTableList.Add("  0");
			mTableList.Add("ENDTAB");

			//StyleのテーブルTableを開始定義する
			mTableList.Add("  0");
			// Two styles are defined: STANDARD, and the style named by mTextStyNam that draftText
			// uses.
			mTableList.Add("TABLE");
			mTableList.Add("  2");
			mTableList.Add("STYLE");
			mTableList.Add(" 70");
			mTableList.Add("     2");

			//STANDARDの文字スタイル
			mTableList.Add("  0");
			mTableList.Add("STYLE");
			mTableList.Add("  2");
			mTableList.Add("STANDARD");
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add(" 40");
			mTableList.Add("0.0");
			mTableList.Add(" 41");
			mTableList.Add("1.0");
			mTableList.Add(" 50");
			mTableList.Add("0.0");
			mTableList.Add(" 71");
			mTableList.Add("     0");
			mTableList.Add(" 42");
			mTableList.Add("0.2");
			mTableList.Add("  3");
			mTableList.Add("txt.shx");
			mTableList.Add("  4");
			mTableList.Add("");

			//YNSTYLEの文字スタイル
			mTableList.Add("  0");
			mTableList.Add("STYLE");
			mTableList.Add("  2");
			mTableList.Add(mTextStyNam);
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add(" 40");
			mTableList.Add("0.0");
			mTableList.Add(" 41");
			// The style width factor comes from mTextRatio, the same ratio that setItemTextSize
			// and draftText use.
			mTableList.Add(mTextRatio.ToString());
			mTableList.Add(" 50");
			mTableList.Add("0.0");
			mTableList.Add(" 71");
			mTableList.Add("     0");
			mTableList.Add(" 42");
			mTableList.Add("0.2");
			mTableList.Add("  3");
			mTableList.Add("txt.shx");
			mTableList.Add("  4");
			mTableList.Add("");

			//STYLEテーブルを終了定義する
			mTableList.Add("  0");
			mTableList.Add("ENDTAB");

			//テーブルセクションを終了定義する
			mTableList.Add("  0");
			mTableList.Add("ENDSEC");
		}
		
		/// <summary>
		/// 各統一部分のテーブル追加
		/// </summary>
		/// <param name="name"></param>
		/// <param name="caption"></param>
		private void addTableLType(string name, string caption)
		{
			// Writes the common head of an LTYPE entry; the caller appends its own 73, 40 and 49
			// groups straight after.
			mTableList.Add("  0");
			mTableList.Add("LTYPE");
			mTableList.Add("  2");
			mTableList.Add(name);
			mTableList.Add(" 70");
			mTableList.Add("     0");
			mTableList.Add("  3");
			mTableList.Add(caption);
			// Group 72 is the alignment code, always 65, the character code of A.
			mTableList.Add(" 72");
			mTableList.Add("    65");
		}

		//----------描画用描画メソッド-------------
		
		/// <summary>
		/// 円の描画
		/// </summary>
		/// <param name="p"></param>
		/// <param name="radi"></param>
		/// <returns></returns>
        private List<string> draftCircle(Point p, double radi, string line, string color)
        {
		    // Returns the lines without adding them, so callers decide which section receives the
		    // circle; all drawn geometry goes on layer 1.
		    List<string> llp = new List<string>();
		    llp.Add("  0");
		    llp.Add("CIRCLE");
		    llp.Add("  8");
		    llp.Add("1");
		    llp.Add("  6");
		    llp.Add(line);
		    llp.Add(" 62");
		    llp.Add(color);
		    llp.Add(" 10");
		    llp.Add(p.x.ToString());
		    llp.Add(" 20");
		    llp.Add(p.y.ToString());
		    llp.Add(" 30");
		    llp.Add("0.0");
		    llp.Add(" 40");
		    llp.Add(radi.ToString());
		    return llp;
		}

		/// <summary>
		/// 2点間の直線を引く
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
        private List<string> draftLineTwoPt(Point p1, Point p2, string line, string color)
        {
		    // The start point uses groups 10/20/30 and the end point 11/21/31, with z fixed at 0.
		    List<string> llp = new List<string>();
		    llp.Add("  0");
		    llp.Add("LINE");
		    llp.Add("  8");
		    llp.Add("1");
		    llp.Add("  6");
		    llp.Add(line);
		    llp.Add(" 62");
		    llp.Add(color);
		    llp.Add(" 10");
		    llp.Add(p1.x.ToString());
		    llp.Add(" 20");
		    llp.Add(p1.y.ToString());
		    llp.Add(" 30");
		    llp.Add("0.0");
		    llp.Add(" 11");
		    llp.Add(p2.x.ToString());
		    llp.Add(" 21");
		    llp.Add(p2.y.ToString());
		    llp.Add(" 31");
		    llp.Add("0.0");			
		    return llp;
		}

		/// <summary>
		/// 単独点を打つ
		/// </summary>
		/// <returns></returns>
		private List<string> draftPoint(Point p, string line, string color)
		{
		    // A single POINT with layer and colour only; draftGBevel uses it to mark mPcen.
		    List<string> llp = new List<string>();
		    //--- POINT定義を追加
		    llp.Add("  0");
		    llp.Add("POINT");
		    llp.Add("  8");
		    llp.Add("1");
		    llp.Add(" 62");
		    llp.Add(color);
		    llp.Add(" 10");
		    llp.Add(p.x.ToString());
		    llp.Add(" 20");
		    llp.Add(p.y.ToString());
		    llp.Add(" 30");
		    llp.Add("0.0");
		    return llp;
		}

		/// <summary>
		/// テキストを記入
		/// </summary>
		/// <param name="p"></param>
		/// <param name="str"></param>
		/// <returns></returns>
		private List<string> draftText(Point p, string str, string color)
		{
		    // TEXT is placed by its first alignment point (10/20); height, width factor and style
		    // come from the shared text fields.
		    List<string> llp = new List<string>();
		    llp.Add("  0");
		    llp.Add("TEXT");
		    llp.Add("  8");
		    llp.Add("1");
		    llp.Add(" 62");
		    llp.Add(color);
		    llp.Add(" 10");
		    llp.Add(p.x.ToString());
		    llp.Add(" 20");
		    llp.Add(p.y.ToString());
		    llp.Add(" 30");
		    llp.Add("0.0");
		    llp.Add(" 40");
		    //テキストの高さ
		    llp.Add(mTextSize.ToString());
		    llp.Add("  1");
		    llp.Add(str);
		    llp.Add(" 41");
		    //テキストの幅の比率
		    llp.Add(mTextRatio.ToString());
		    llp.Add("  7");
		    llp.Add(mTextStyNam);
		    return llp;
		}

		/// <summary>
		/// ポリライン（点同士を繋げた線）を描く
		/// </summary>
		/// <param name="pl"></param>
		/// <returns></returns>

		private List<string> draftPolyline(ref List<Point> pl ,string line, string color)
		{
			// Emits one POLYLINE header, one VERTEX per point and a closing SEQEND; an empty list
			// would still produce the header and SEQEND.
			int pc = pl.Count;
			
		    List<string> llp = new List<string>();

		    //--- POLYLINE定義を追加
		    llp.Add("  0");
		    llp.Add("POLYLINE");
		    llp.Add("  8");
		    llp.Add("1");
		    llp.Add("  6");
		    llp.Add(line);
		    llp.Add(" 62");
		    llp.Add(color);
		    // Group 66 = 1 signals that VERTEX entities follow; the 10/20/30 point on the header
		    // is a zero placeholder.
		    llp.Add(" 66");
		    llp.Add("     1");
		    llp.Add(" 10");
		    llp.Add("0.0");
		    llp.Add(" 20");
		    llp.Add("0.0");
		    llp.Add(" 30");
		    llp.Add("0.0");
		    //---VERTEXのデータを格納していく
		    for(int r = 0;r<pc;r++)
		    {

		        // Each vertex repeats the layer, linetype and colour of the polyline header.
		        llp.Add("  0");
		        llp.Add("VERTEX");
		        llp.Add("  8");
		        llp.Add("1");
		        llp.Add("  6");
		        llp.Add(line);
		        llp.Add(" 62");
		        llp.Add(color);
		        llp.Add(" 10");
		        llp.Add(pl[r].x.ToString());
		        llp.Add(" 20");
		        llp.Add(pl[r].y.ToString());
		        llp.Add(" 30");
		        llp.Add("0.0");
	        }
	        //--- SEQENDでPOLYLINEを終了させる
	        llp.Add("  0");
	        // SEQEND ends the vertex sequence; without it, the following entities would be read as
	        // part of the polyline.
	        llp.Add("SEQEND");
	        llp.Add("  8");
	        llp.Add("1");
		    llp.Add("  6");
		    llp.Add(line);
		    llp.Add(" 62");
		    llp.Add(color);
		    return llp;
		}
		//----------描画用描画メソッド-------------
	}
}
