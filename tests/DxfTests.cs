/*
 * Builds a two-stage train of a bevel pair and a spur pair through calculate steps 1 to 3, writes
 * DXF drawings with DxfFile, and reads each file back as group-code/value pairs. CheckDrawing
 * walks those pairs, tracking the current section and whether it is inside a block. It asserts
 * that blocks never nest, that every BLOCKS-section entity sits inside a block, that the block
 * count matches, and that each TEXT insertion point lies within $EXTMIN..$EXTMAX.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace GearsTrain.Tests
{
    public class DxfTests
    {
        [Fact]
        public void TrainDrawingClosesEveryBlockAndHoldsLabelsInItsExtents()
        {
            // The stage count is passed as a string, and the array gives the pair type of each
            // stage in order.
            GTrain.setGTrain("", "2", new[] { GTrain.PairType.Bevel, GTrain.PairType.Spur });
            GTrain.mGPs[0].calculate1("3,20,1,1.25,0.38,90,,,いいえ,20,40,80,60,15,15".Split(','));
            GTrain.mGPs[0].calculate2(",,,".Split(','));
            GTrain.mGPs[0].calculate3("0,0,0,0".Split(','));
            GTrain.mGPs[1].calculate1("2,20,1,1.25,0.38,0,,,いいえ,20,40,0,0,20,20".Split(','));
            GTrain.mGPs[1].calculate2("3,5,3.5,3.5".Split(','));
            GTrain.mGPs[1].calculate3("0,0,0,0".Split(','));

            // The whole train, then the bevel pair alone.
            CheckDrawing(0, 6);
            CheckDrawing(1, 4);
        }

        private static void CheckDrawing(int target, int blockCount)
        {
            // GetTempFileName creates the file, and the finally block deletes it even when writing
            // the drawing throws.
            string path = Path.GetTempFileName();
            string[] lines;
            try
            {
                DxfFile dxf = new DxfFile(path, target, false);
                dxf.makeFile();
                dxf.outputFile();
                lines = File.ReadAllLines(path, System.Text.Encoding.GetEncoding("shift_jis"));
            }
            finally
            {
                File.Delete(path);
            }

            // Group code and value pairs.
            var pairs = new List<KeyValuePair<int, string>>();
            // DXF lines alternate a group code and its value. The condition i + 1 < Length drops
            // an unpaired last line.
            for (int i = 0; i + 1 < lines.Length; i += 2) pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim()), lines[i + 1]));
            Func<string, double[]> point = name =>
            {
                // A header variable is a code-9 pair naming it, followed by its x (code 10) and y
                // (code 20) pairs.
                int at = pairs.FindIndex(p => p.Key == 9 && p.Value == name);
                return new[] { double.Parse(pairs[at + 1].Value), double.Parse(pairs[at + 2].Value) };
            };
            double[] min = point("$EXTMIN"), max = point("$EXTMAX");

            string section = "";
            bool inBlock = false;
            int blocks = 0, texts = 0;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0) continue;
                string name = pairs[i].Value;
                // The pair after SECTION carries the section name, such as BLOCKS.
                if (name == "SECTION") section = pairs[i + 1].Value;
                else if (name == "BLOCK") { Assert.False(inBlock); inBlock = true; blocks++; }
                else if (name == "ENDBLK") { Assert.True(inBlock); inBlock = false; }
                else if (section == "BLOCKS" && name != "ENDSEC") Assert.True(inBlock, name + " outside a block");

                if (name == "TEXT")
                {
                    texts++;
                    // Takes the first code-10 and code-20 values at or after this TEXT entity,
                    // which are its insertion point.
                    double x = double.Parse(pairs.Skip(i).First(p => p.Key == 10).Value);
                    double y = double.Parse(pairs.Skip(i).First(p => p.Key == 20).Value);
                    Assert.InRange(x, min[0], max[0]);
                    Assert.InRange(y, min[1], max[1]);
                }
            }
            Assert.False(inBlock);
            Assert.Equal(blockCount, blocks);
            // At least ten labels must be written, so a drawing with only a few labels fails.
            Assert.True(texts >= 10);
        }
    }
}
