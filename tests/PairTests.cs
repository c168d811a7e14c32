/*
 * Runs every pair type through the four calculate steps and the four itemsShow steps with fixed
 * inputs, then checks one named line in the final text. A second test checks the worm base
 * diameter that the pair hands to the drawing.
 */
using System;
using Xunit;

namespace GearsTrain.Tests
{
    public class PairTests
    {
        // Each pair type through calculate1-4 and itemsShow1-4, as a page runs them.
        [Theory]
        [InlineData("Spur", "3,20,1,1.25,0.38,0,,,いいえ,12,24,0.6,0.36,20,20", "2,4,6,6", "0,0,0,0", "中心距離", "56.49987")]
        [InlineData("Helical", "3,20,1,1.25,0.38,30,右,左,いいえ,12,60,0.09809,0,20,20", "2,8,6,6", "0,0,0,0", "中心距離", "125")]
        [InlineData("Internal", "3,20,1,1.25,0.38,0,,,いいえ,16,24,0,0.5,20,20", "2,4,6,6", "0,0,0,0", "中心距離", "13.16827")]
        [InlineData("InternalHelical", "3,20,1,1.25,0.38,20,右,右,いいえ,16,24,0,0,20,20", "2,4,6,6", "0,0,0,0", "中心距離", "12.77013")]
        [InlineData("WormAndHelical", "3,20,1,1.25,0.38,30,右,右,いいえ,1,40,,0,30,20", ",5,5,6", "0,0,0,0", "中心距離", "75.30227")]
        [InlineData("Bevel", "3,20,1,1.25,0.38,90,,,いいえ,20,40,80,60,15,15", ",,,", "0,0,0,0", "基準円すい角", "26.56505")]
        public void PairCalculatesThroughAllFourSteps(string type, string basic, string thick, string design, string item, string value)
        {
            // getPairType turns the type name from the test data into a PairType, so each row
            // builds a one-stage train of that type.
            GTrain.setGTrain("", "1", new[] { GTrain.getPairType(type) });
            GPair gp = GTrain.mGPs[0];
            gp.calculate1(basic.Split(','));
            gp.calculate2(thick.Split(','));
            gp.calculate3(design.Split(','));
            gp.calculate4("1000,10000,0.1,20,S45C,S45C,200,200".Split(','));
            gp.itemsShow1();
            gp.itemsShow2();
            gp.itemsShow3();
            string text = gp.itemsShow4();

            Assert.Contains("　　４．駆動項目", text);
            // Finds the first line that starts with the item name and a space.
            string line = Array.Find(text.Split(new[] { Environment.NewLine }, StringSplitOptions.None),
                                     l => l.StartsWith(item + " "));
            // The value is the second space-separated field. For the bevel row with a 90° shaft
            // angle it is atan(20/40) = 26.56505°.
            Assert.Equal(value, line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
        }

        // The worm's base diameter handed to the drawing is d1·cos αx, as the gear's is d2·cos αt.
        [Fact]
        public void WormBaseDiameterUsesCosineOfPressureAngle()
        {
            GTrain.setGTrain("", "1", new[] { GTrain.PairType.WormAndHelical });
            GPair gp = GTrain.mGPs[0];
            gp.calculate1("3,20,1,1.25,0.38,30,右,右,いいえ,1,40,,0,30,20".Split(','));
            gp.calculate2(",5,5,6".Split(','));
            gp.calculate3("0,0,0,0".Split(','));

            GPair.GPValueForDXF v = gp.mValueForDXF;
            // In the worm row, 30 is the diameter field, so Db1 must equal 30·cos(Alphat) to nine
            // decimal places.
            Assert.Equal(30 * Math.Cos(v.Alphat * Math.PI / 180), v.Db1, 9);
        }
    }
}
