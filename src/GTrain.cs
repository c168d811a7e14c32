/*
 * Keeps one multi-stage gear train in static fields and runs every operation on it. The train is
 * built from a name, a stage count and a pair type for each stage. It can then be resized or
 * retyped, have its header saved to XML, and have its angular play computed and printed as a
 * table. Each stage has two parallel entries: a GTPair value in mGTPs that holds the results, and
 * a GPair object in mGPs that makeGPair creates to match the pair type. Building or changing the
 * train resets mCalcuFlag, and calcuAngularPlay stops until every flag is true. Only then does
 * getValueGTPs copy the results from mGPs into mGTPs, which itemsShowGTrain reads. setGTrain must
 * run before the other members because it sizes every array, mLenItems included.
 */
namespace GearsTrain
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;


  internal static class GTrain //static
  {
    /// <summary>
    /// The order here must match the PairType enum: getPairTypeName, getPairTypeFromTypeName and
    /// itemsShowGTrain all index this array by the enum's position.
    /// </summary>
    internal static string[] mGPTypeNames = { "平歯車対", "はすば歯車対", "内歯車対", "内はすば歯車対",
                                        "ウォーム・はすば歯車対", "標準すぐばかさ歯車対" }; //GPairType
    /// <summary>
    /// Holds one GTPair struct per stage. Writing to a field of an element, as calcuAngularPlay
    /// does, changes the stored value in place.
    /// </summary>
    internal static GTPair[] mGTPs;
    internal static string mGTName = "";
    /// <summary>
    /// Also serves as a row index in calculatePre: row mPairMaxCount of strValues holds the input
    /// speed and torque, and the row after it holds the output pair. mColumnNames has the same
    /// seven entries.
    /// </summary>
    internal static int mPairMaxCount = 7;
    internal static int mGTLength = 0;
    internal static GPair[] mGPs;
    /// <summary>
    /// getValueGTPs treats a false entry as a stage whose calculation is not complete. Every change
    /// to the train sets its entries back to false.
    /// </summary>
    internal static bool[] mCalcuFlag; //calculateがfalseのとき
    internal static string[] mColumnNames = { "１段", "２段", "３段", "４段", "５段", "６段", "７段", };
    /// <summary>
    /// Column 0 is the label and column 1 the unit. Rows 0 to 5 are train-wide values, row 6 is the
    /// header row and rows 7 to 17 are per-stage values. These row numbers match the indices of ss
    /// in itemsShowGTrain.
    /// </summary>
    private static string[,] mItemNames = {
                                    {"歯車列の名称","",},               //0
                                    {"総段数","―",},                    //1
                                    {"入力回転数","ｍｉｎ⁻¹",},          //2
                                    {"入力トルク","Ｎ・ｍｍ",},             //3
                                    {"出力回転数","ｍｉｎ⁻¹",},          //4
                                    {"出力トルク","Ｎ・ｍｍ",},             //5
                                    {"項目","単位",},                   //6
                                    {"歯車対の種類","―",},               //7
                                    {"歯直角モジュール","ｍｍ",},          //8
                                    {"駆動歯車歯数","―",},               //9
                                    {"被動歯車歯数","―",},               //10
                                    {"伝達効率","―",},                  //11
                                    {"駆動歯車回転数","ｍｉｎ⁻¹",},       //12
                                    {"被動歯車回転数","ｍｉｎ⁻¹",},       //13
                                    {"駆動歯車トルク","Ｎ・ｍｍ",},       //14
                                    {"被動歯車トルク","Ｎ・ｍｍ",},       //15
                                    {"出力固定累積角度遊び","°",},        //16
                                    {"入力固定累積角度遊び","°",},        //17
                                  };
    /// <summary>
    /// Column widths for the text table. Index 0 is the label column and index i+1 is stage i, so
    /// the array holds mGTLength+1 entries.
    /// </summary>
    private static int[] mLenItems;

    /// <summary>
    /// Both calculatePre and itemsShowGTrain rebuild this format string from user settings before
    /// they use it.
    /// </summary>
    internal static string mValueFormat = "G7";
    internal static string mOutputText = "";


    //メソッド
    internal static PairType getPairType(string type) //static
    {
      PairType ret;

      // Matches the enum member names, which are also the form that setValueXmlFileGTClas writes.
      // Any other string throws.
      if (type == "Spur")
      {
        ret = PairType.Spur;
      }
      else if (type == "Helical")
      {
        ret = PairType.Helical;
      }
      else if (type == "Internal")
      {
        ret = PairType.Internal;
      }
      else if (type == "InternalHelical")
      {
        ret = PairType.InternalHelical;
      }
      else if (type == "WormAndHelical")
      {
        ret = PairType.WormAndHelical;
      }
      else if (type == "Bevel")
      {
        ret = PairType.Bevel;
      }
      else
      {
        throw new Exception("未知の歯車対の種類です。");
      }

      return ret;
    }


    internal static string getPairTypeName(PairType type) //static
    {
      string ret;

      // A value cast from an int outside the six members reaches the final branch and throws.
      if (type == PairType.Spur)
      {
        ret = mGPTypeNames[0];
      }
      else if (type == PairType.Helical)
      {
        ret = mGPTypeNames[1];
      }
      else if (type == PairType.Internal)
      {
        ret = mGPTypeNames[2];
      }
      else if (type == PairType.InternalHelical)
      {
        ret = mGPTypeNames[3];
      }
      else if (type == PairType.WormAndHelical)
      {
        ret = mGPTypeNames[4];
      }
      else if (type == PairType.Bevel)
      {
        ret = mGPTypeNames[5];
      }
      else
      {
        throw new Exception("歯車対の種類が不適切です。");
      }

      return ret;
    }


    internal static PairType getPairTypeFromTypeName(string typeName) //static
    {
      PairType ret;


      // The inverse of getPairTypeName. It needs an exact match with a display name.
      if (typeName == mGPTypeNames[0])
      {
        ret = PairType.Spur;
      }
      else if (typeName == mGPTypeNames[1])
      {
        ret = PairType.Helical;
      }
      else if (typeName == mGPTypeNames[2])
      {
        ret = PairType.Internal;
      }
      else if (typeName == mGPTypeNames[3])
      {
        ret = PairType.InternalHelical;
      }
      else if (typeName == mGPTypeNames[4])
      {
        ret = PairType.WormAndHelical;
      }
      else if (typeName == mGPTypeNames[5])
      {
        ret = PairType.Bevel;
      }
      else
      {
        throw new Exception("歯車対の種類が不適切です。");
      }

      return ret;
    }


    /// <summary>
    /// Estimates the train's end values from the raw text. Rows 0 to len-1 hold driving teeth,
    /// driven teeth and efficiency. Forward, speed scales by z1/z2 at each stage and torque by
    /// z2/z1*em. Two stages of 20/40 at 0.98 give iniN=0.25 and iniT=4*0.9604=3.8416, so an input
    /// of 1000 becomes 250. The reverse path starts from the output row and walks from the last
    /// stage back, inverting each ratio and dividing by the efficiency.
    /// </summary>
    internal static void calculatePre(string strLen, string[,] strValues, ref string strN, ref string strT, bool calcuReverse) //static
    {
      mValueFormat = Properties.Settings.Default.prDisplayDigitsName + Properties.Settings.Default.prDisplayDigitsNum;
      int len;
      double z1, z2, em, N, T;

      double iniN = 1.0;
      double iniT = 1.0;


      try
      {
        len = int.Parse(strLen);
        if (!calcuReverse)
        {
          N = double.Parse(strValues[mPairMaxCount, 0]);
          T = double.Parse(strValues[mPairMaxCount, 1]);
          for (int i = 0; i < len; i++)
          {
            z1 = double.Parse(strValues[i, 0]);
            z2 = double.Parse(strValues[i, 1]);
            em = double.Parse(strValues[i, 2]);
            iniN = iniN * z1 / z2;
            //＊＊＊　ここがポイント
            iniT = iniT * z2 / z1 * em;
          }
        }
        else
        {
          N = double.Parse(strValues[mPairMaxCount+1, 0]);
          T = double.Parse(strValues[mPairMaxCount+1, 1]);
          for (int i = len - 1; i >= 0; i--)
          {
            z1 = double.Parse(strValues[i, 0]);
            z2 = double.Parse(strValues[i, 1]);
            em = double.Parse(strValues[i, 2]);
            iniN = iniN * z2 / z1;
            //＊＊＊　ここがポイント
            iniT = iniT * z1 / z2 / em;
          }
        }
      }
      catch (Exception)
      {
        // Parse failures, and indices outside strValues, all surface as this one message.
        throw new Exception("不適切な入力があります。");
      }

      // When len is 0 both factors stay 1.0, so the results equal the given values.
      strN = (N * iniN).ToString(mValueFormat);
      strT = (T * iniT).ToString(mValueFormat);
    }


    /// <summary>
    /// type needs at least gtlength entries. mGTName and mGTLength are set before makeGPair runs
    /// because it passes them to each GPair constructor.
    /// </summary>
    internal static void setGTrain(string name, string gtlength, PairType[] type) //static
    {
      mGTName = name;
      mGTLength = int.Parse(gtlength);

      mGTPs = new GTPair[mGTLength];
      for (int i = 0; i < mGTLength; i++)
      {
        mGTPs[i] = new GTPair();
        mGTPs[i].Type = type[i];
      }

      mGPs = new GPair[mGTLength];
      mCalcuFlag = new bool[mGTLength];
      for (int i = 0; i < mGTLength; i++)
      {
        makeGPair(i);
        mCalcuFlag[i] = false;
      }

      //項目の長さを確定しなければならない
      mLenItems = new int[mGTLength + 1];

    }


    internal static void allClear() //static
    {
      mGTName = "";
      mGTLength = 0;
      mGTPs = null;
      mGPs = null;
      mCalcuFlag = null;
    }

    /// <summary>
    /// Passes the new name to every existing GPair and marks every stage as needing recalculation.
    /// </summary>
    internal static void changeGTNameAndArray(string name) //static
    {
      mGTName = name;
      for (int i = 0; i < mGTLength; i++)
      {
        mGPs[i].changeGTrainName(name);
        mCalcuFlag[i] = false;
      }
    }


    /// <summary>
    /// Keeps the existing stages as a prefix. When the train grows, only the new indices read type.
    /// Going from 3 to 5 keeps stages 0 to 2 and creates 3 and 4. When it shrinks, the trailing
    /// stages are dropped. makeGPair sees the new mGTLength because it is assigned first.
    /// </summary>
    internal static void changeGTLengthAndArray(string gtlength, PairType[] type) //static
    {
      //歯車列の歯車対数を変更する。
      int prevLen = mGTLength;
      mGTLength = int.Parse(gtlength);
      mLenItems = new int[mGTLength + 1];

      // The old arrays are copied out first because mGTPs and mGPs are reassigned to the new
      // length below.
      GTPair[] tempGTPs = new GTPair[prevLen];
      GPair[] tempGPs = new GPair[prevLen];

      mGTPs.CopyTo(tempGTPs, 0);
      mGPs.CopyTo(tempGPs, 0);

      mGTPs = new GTPair[mGTLength];
      mGPs = new GPair[mGTLength];

      if (prevLen < mGTLength)
      {
        tempGTPs.CopyTo(mGTPs, 0);
        for (int i = prevLen; i < mGTLength; i++)
        {
          mGTPs[i] = new GTPair();
          mGTPs[i].Type = type[i];
        }

        tempGPs.CopyTo(mGPs, 0);
        for (int i = prevLen; i < mGTLength; i++)
        {
          makeGPair(i);
        }
      }
      else
      {
        for (int i = 0; i < mGTLength; i++)
        {
          mGTPs[i] = tempGTPs[i];
          mGPs[i] = tempGPs[i];
        }
      }

      mCalcuFlag = new bool[mGTLength];
      for (int i = 0; i < mGTLength; i++)
      {
        mCalcuFlag[i] = false;
        mGPs[i].changeGTrainLength(mGTLength);
      }
    }


    /// <summary>
    /// Only entries equal to 1 rebuild a stage; other values leave it untouched. Both arrays need
    /// mGTLength entries.
    /// </summary>
    internal static void changeGPTypeAndArray(int[] changeIndex, PairType[] types) //static
    {
      //歯車対の種類を変更する
      for (int i = 0; i < mGTLength; i++)
      {
        if (changeIndex[i] == 1)
        {
          mGTPs[i].Type = types[i];
          makeGPair(i);
          mCalcuFlag[i] = false;
        }
      }
    }


    internal static void setValueXmlFileGTClas(ref XmlFile xml) //static
    {
      string sType = "";

      for (int i = 0; i < mGTLength; i++)
      {
        // Concatenating the enum gives its member name, so three stages produce something like
        // "Spur,Helical,Bevel," with a trailing comma.
        sType = sType + mGTPs[i].Type + ",";
      }
      string[] ts = { mGTName, mGTLength.ToString(), sType };
      xml.setValueDataTableGTClas(ts);
    }



    /// <summary>
    /// Returns false, after a message naming the first incomplete stage by its 1-based number, when
    /// any stage is unfinished. getValueGTPs refreshes mGTPs from mGPs on each call, so running
    /// this again starts from fresh per-stage values and does not compound the earlier results.
    /// </summary>
    internal static bool calcuAngularPlay() //static
    {
      //return   直ったら true
      int val;
      double[] outs = new double[mGTLength];
      double[] ins = new double[mGTLength];

      val = getValueGTPs();

      if (val != 0)
      {
        MessageBox.Show(val.ToString() + " 段の計算が完結していません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }

      // The stages' own play values are saved first because the loops below overwrite JfixOut and
      // JfixIn in place.
      for (int i = 0; i < mGTLength; i++)
      {
        outs[i] = mGTPs[i].JfixOut;
        ins[i] = mGTPs[i].JfixIn;
      }

      try
      {
        //各区間値の計算
        mGTPs[mGTLength - 1].JfixOut = outs[mGTLength - 1];
        // Output-side play builds from the last stage back toward the input: JfixOut[i] = own +
        // JfixOut[i+1]*Z2/Z1. With own values 0.5 and 0.2 and stage 0 at 20/40 teeth, stage 0 gets
        // 0.5+0.2*2=0.9.
        for (int i = mGTLength - 2; i >= 0; i--)
        {
          mGTPs[i].JfixOut = outs[i] + mGTPs[i + 1].JfixOut * mGTPs[i].Z2 / mGTPs[i].Z1;
        }

        mGTPs[0].JfixIn = ins[0];
        // Input-side play builds forward instead, scaling the previous stage's total by Z1/Z2.
        for (int i = 1; i < mGTLength; i++)
        {
          mGTPs[i].JfixIn = ins[i] + mGTPs[i - 1].JfixIn * mGTPs[i].Z1 / mGTPs[i].Z2;
        }
      }

      catch (Exception e)
      {
        throw new Exception("計算中エラーが発生しました。" + Environment.NewLine +
                                                                  e.Message);
      }

      return true;
    }


    /// <summary>
    /// Builds the table and stores a copy in mOutputText. The three copy loops cover rows 0 to 5,
    /// row itemLen-12 and rows itemLen-11 onward. With 18 rows that is every index from 0 to 17.
    /// </summary>
    internal static string itemsShowGTrain() //static
    {
      mValueFormat = Properties.Settings.Default.prDisplayDigitsName + Properties.Settings.Default.prDisplayDigitsNum;
      string allText = "";


      string gtName = mGTName;
      if (gtName == "") gtName = "―";

      int itemLen = mItemNames.GetLength(0);
      string[] itemNames = new string[itemLen];
      string[] itemUnits = new string[itemLen];

      for (int i = 0; i <= 5; i++)
      {
        itemNames[i] = mItemNames[i, 0];
        itemUnits[i] = mItemNames[i, 1];
      }

      itemNames[itemLen - 12] = mItemNames[itemLen - 12, 0];
      itemUnits[itemLen - 12] = mItemNames[itemLen - 12, 1];

      for (int i = itemLen - 11; i < itemLen; i++)
      {
        itemNames[i] = mItemNames[i, 0];
        itemUnits[i] = mItemNames[i, 1];
      }


      string[] ss = new string[itemLen];
      string[][] gtitems = new string[mGTLength][];


      // The train-wide rows 0 to 5 are filled only in the first stage's column and left blank in
      // the others.
      for (int i = 0; i < mGTLength; i++)
      {
        if (i == 0)
        {
          ss[0] = "";
          ss[1] = mGTLength.ToString();
          ss[2] = mGTPs[0].N1.ToString(mValueFormat);
          ss[3] = mGTPs[0].T1.ToString(mValueFormat);
          ss[4] = mGTPs[mGTLength - 1].N2.ToString(mValueFormat);
          ss[5] = mGTPs[mGTLength - 1].T2.ToString(mValueFormat);
        }
        else 
        { 
          ss[0] = "";
          ss[1] = "";
          ss[2] = "";
          ss[3] = "";
          ss[4] = "";
          ss[5] = "";
        }

        ss[6] = mColumnNames[i];

        // Every type name contains the same pair phrase, so IndexOf finds it and Remove cuts the
        // name down to the text before it.
        int posTs = mGPTypeNames[(int)mGTPs[i].Type].IndexOf("歯車対");
        ss[7] = mGPTypeNames[(int)mGTPs[i].Type].Remove(posTs);


        ss[8] = mGTPs[i].Mn.ToString();
        ss[9] = mGTPs[i].Z1.ToString();
        ss[10] = mGTPs[i].Z2.ToString();
        ss[11] = mGTPs[i].Effi.ToString(mValueFormat);
        ss[12] = mGTPs[i].N1.ToString(mValueFormat);
        ss[13] = mGTPs[i].N2.ToString(mValueFormat);
        ss[14] = mGTPs[i].T1.ToString(mValueFormat);
        ss[15] = mGTPs[i].T2.ToString(mValueFormat);
        ss[16] = mGTPs[i].JfixOut.ToString(mValueFormat);
        ss[17] = mGTPs[i].JfixIn.ToString(mValueFormat);

        gtitems[i] = new string[itemLen];
        ss.CopyTo(gtitems[i], 0);
      }


      //書式を整える
      mLenItems[0] = getItemStringsLength(ref itemNames);
      // Each width is the longest entry plus 2, worked out per column by getItemStringsLength.
      for (int i = 1; i < mGTLength + 1; i++)
      {
        mLenItems[i] = getItemStringsLength(ref gtitems[i - 1]);
      }

      // Pads every entry in each column to that column's width.
      GCalcu.makeArraySameLength(ref itemNames, mLenItems[0]);
      for (int i = 0; i < mGTLength; i++)
      {
        GCalcu.makeArraySameLength(ref gtitems[i], mLenItems[i + 1]);
      }

      // The name goes in after padding, so its length has no effect on the first stage column's
      // width.
      gtitems[0][0] = gtName;  //タイトル

      //それぞれの１行に表示する文字列を結合していく
      for (int i = 0; i < itemLen; i++)
      {
        // Puts a blank line between the train-wide rows and the header row.
        if (i == 6)
        {
          allText = allText + Environment.NewLine;
        }
        allText = allText + itemNames[i];

        for (int j = 0; j < mGTLength; j++)
        {
          allText = allText + gtitems[j][i];
        }

        // The unit comes last and is not padded.
        allText = allText + itemUnits[i] + Environment.NewLine;

      }
      mOutputText = allText;

      return allText;
    }




    //private static メソッド
    private static void makeGPair(int index)
    {
      // Stage numbers passed on are 1-based. A Type outside the six members leaves the slot
      // unchanged.
      if (mGTPs[index].Type == PairType.Spur)
      {
        mGPs[index] = new GPSpur(mGTName, index + 1, mGTLength);
      }
      else if (mGTPs[index].Type == PairType.Helical)
      {
        mGPs[index] = new GPHelical(mGTName, index + 1, mGTLength);
      }
      else if (mGTPs[index].Type == PairType.Internal)
      {
        mGPs[index] = new GPInternal(mGTName, index + 1, mGTLength);
      }
      else if (mGTPs[index].Type == PairType.InternalHelical)
      {
        mGPs[index] = new GPInternalHeli(mGTName, index + 1, mGTLength);
      }
      else if (mGTPs[index].Type == PairType.WormAndHelical)
      {
        mGPs[index] = new GPWormAndHelical(mGTName, index + 1, mGTLength);
      }
      else if (mGTPs[index].Type == PairType.Bevel)
      {
        mGPs[index] = new GPBevel(mGTName, index + 1, mGTLength);
      }
    }


    /// <summary>
    /// Returns the 1-based number of the first stage whose flag is false. Only when every flag is
    /// true does it copy each GPair's result struct into mGTPs and return 0.
    /// </summary>
    private static int getValueGTPs()
    {
      for (int i = 0; i < mGTLength; i++)
      {
        if (!mCalcuFlag[i])
        {
          return i + 1;
        }
      }

      for (int i = 0; i < mGTLength; i++)
      {
        mGTPs[i] = mGPs[i].mValueForGT;
      }

      return 0;
    }



    /// <summary>
    /// The width is the longest counted length plus 2, with a floor of 1 before the addition.
    /// Entries counting 0, 2 and 3 give 5. A column that is entirely empty gives 3.
    /// </summary>
    private static int getItemStringsLength(ref string[] items)
    {
      int ret;
      int preLen;
      int maxLen;
      int minLen = 1;  //＋余裕２になるので注意


      maxLen = 0;

      for (int i = 0; i < items.Length; i++)
      {
        preLen = GCalcu.countStringLength(items[i]);
        if (preLen > maxLen)
        {
          maxLen = preLen;
        }
      }

      if (maxLen < minLen)
      {
        maxLen = minLen;
      }
      ret = maxLen + 2;

      return ret;
    }



    #region internal enum

    /// <summary>
    /// The member order must line up with mGPTypeNames.
    /// </summary>
    internal enum PairType { Spur, Helical, Internal, InternalHelical, WormAndHelical, Bevel }

    #endregion

    #region internal structure


    /// <summary>
    /// Holds the results for one stage. calculatePre treats Z1 as the input-side tooth count.
    /// itemsShowGTrain shows the first stage's N1 and T1 as the train's input and the last stage's
    /// N2 and T2 as its output.
    /// </summary>
    internal struct GTPair
    {
      //Spur,Helical,Internal,InternalHelical,WormAndHelical,Bevel
      internal PairType Type;
      internal double Mn;
      internal int Z1;
      internal int Z2;
      internal double Effi;
      internal double N1;
      internal double N2;
      internal double T1;
      internal double T2;
      internal double JfixOut;
      internal double JfixIn;
    }

    #endregion

  }
}
