/*
 * Turns the space-aligned result text of the gear train and its gear pairs, read from GTrain, into
 * comma-separated lines and writes them as a UTF-8 file. makeFile must run before outputFile,
 * because outputFile writes whatever mOutputList holds, and that list starts empty. With target 0,
 * the output is the train result and its note, then every pair, each block followed by a blank
 * line. Any other target gives only that one pair. Each builder method overwrites mOutputList,
 * which serves as their shared buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GearsTrain
{
    class CsvFile
    {
        private string mFileName;
        /// <summary>
        /// A value of 0 selects the whole train. A value of 1 or more is a 1-based pair number,
        /// read as GTrain.mGPs[target-1].
        /// </summary>
        private int mTarget;//0:歯車列,1~:歯車対
        private string mNote;
        private List<string> mOutputList; //出力テキスト

        //コンストラクタ
        internal CsvFile(string fileName, int target, string note)
        {
            mFileName = fileName;
            mTarget = target;
            mNote = note;

            mOutputList = new List<string>();
        }

        //ファイルの作成
        internal void makeFile()
        {
            // Each builder replaces mOutputList, so its lines are copied into this list before the
            // next call overwrites them.
            List<string> outputListTemp = new List<string>();
            if (mTarget == 0)
            {
                //歯車列の計算結果作成
                makeOutputListTrain();
                outputListTemp.AddRange(mOutputList);
                outputListTemp.Add("");

                //歯車対の計算結果作成
                for (int i = 1; i <= GTrain.mGTLength; i++)
                {
                    makeOutputListPair(i);
                    outputListTemp.AddRange(mOutputList);
                    outputListTemp.Add("");
                }
                mOutputList = outputListTemp;
            }
            else
            {
                makeOutputListPair(mTarget);
            }
        }

        //ファイルにテキストを出力
        internal void outputFile()
        {
            System.IO.File.WriteAllLines(mFileName, mOutputList, Encoding.GetEncoding("utf-8"));
        }

        //歯車列の結果をリストに格納
        private void makeOutputListTrain()
        {
            string[] sep = { System.Environment.NewLine }; //改行
            string[] lines = GTrain.mOutputText.Split(sep, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i];
                // Runs of spaces give empty tokens, which are dropped, so "a   b" becomes "a,b".
                string[] items = s.Split(' '); //スペースで分割
                s = "";
                foreach (string item in items)
                {
                    if (item.Trim() != "")
                    {
                        s += item + ",";
                    }
                }
                s = s.TrimEnd(',');
                lines[i] = s;
            }
            mOutputList = lines.ToList();

            mOutputList.Add("");
            mOutputList.Add("備　考");
            // The note lines follow the results under a heading, after one blank line.
            lines = mNote.Split(sep, StringSplitOptions.None);
            mOutputList.AddRange(lines);
        }

        //歯車対の結果をリストに格納
        private void makeOutputListPair(int i)
        {
            string[] sep = { System.Environment.NewLine };
            string[] lines = GTrain.mGPs[i-1].mOutputText.Split(sep, StringSplitOptions.None);
            for (int ii = 0; ii < lines.Length; ii++)
            {
                string s = lines[ii];
                string[] items = s.Split(' '); //スペースで分割
                s = "";
                int iCount = 0;
                foreach (string item in items)
                {
                    if (item.Trim() != "")
                    {
                        s += item + ",";
                        iCount++;
                    }
                }
                // For "a b c", s is "a,b,c,". The second comma is doubled, giving "a,b,,c" after
                // trimming, so the third value moves one column right.
                if (iCount < 4) //4項目に足りない行はギヤ比算出線
                {
                    //空白を追加してセルを結合する
                    int ia = 0;
                    int iTmp = 0;
                    // ib jumps from comma to comma, and ia counts the commas passed.
                    for (int ib = 0; ib<s.Length; ib++)
                    {
                        iTmp = s.IndexOf(',', ib);
                        ia++;
                        if (ia == 2) //2つ目のセルを拡張する
                        {
                            s = s.Insert(iTmp, ",");
                            iTmp++;
                        }
                        ib = iTmp;
                    }
                }                
                // Removes the trailing comma, along with any empty cells left at the end of the
                // line.
                s = s.TrimEnd(',');
                lines[ii] = s;
            }

            mOutputList = lines.ToList();
        }
    }
}
