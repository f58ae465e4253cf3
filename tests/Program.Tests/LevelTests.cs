/*
 * Checks the level generation for each style by recording every scene loaded additively and
 * mapping each one to the slot it fills. The maps are sorted so that the order of loading does not
 * matter.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class LevelTests : Game
{
    // a chunk scene's slot: its name less the variant picked for that slot
    static string Slot(string scene)
    {
        // Each rule strips a variant from the name, so "PartEA" becomes "E", "PartEShop" becomes
        // "E 2" and "Row1Large3" becomes "Row1 3".
        foreach (var (pattern, slot) in new[] { (@"^Part(\w)[ABC]$", "$1"), (@"^Part(\w)(C\d|T|Shop)$", "$1 2"), (@"^([NZX])\d[ABC]$", "$1"),
            (@"^L[CST]([ABC]).*$", "R$1"), (@"^Row(\d)(Large|Small|Exit|Block)(\d)$", "Row$1 $3"), (@"^(R\dVH\d)[AB]$", "$1") })
            scene = Regex.Replace(scene, pattern, slot);
        return scene;
    }

    [Theory]
    [InlineData("Style A", "E E 2 N N 2 S S 2 W W 2")]
    [InlineData("Style B", "N RA RB RC Style B Exit X Z")]
    [InlineData("Four Row", "R1VH1 R1VH2 R1VH3 R1VH4 R2VH1 R2VH2 R2VH3 R2VH4 Row1 1 Row1 2 Row1 3 Row1 4 Row1Hallway1 Row1Hallway2 Row1Hallway3 "
        + "Row2 1 Row2 2 Row2 3 Row2 4 Row2Hallway1 Row2Hallway2 Row2Hallway3 Row3 1 Row3 2 Row3 3 Row3 4 Row3Hallway1 Row3Hallway2 Row3Hallway3 Row4 1 Row4 2 Row4 3 Row4 4")]
    public void GameManagerLoadsOneChunkForEachSlotOfItsStyle(string style, string slots)
    {
        Start(style);

        Assert.Equal(slots, string.Join(" ", chunks.Select(Slot).OrderBy(s => s, System.StringComparer.Ordinal)));
    }

    [Fact]
    public void StyleBCanPickEveryChunkOfEachSlot()
    {
        Start("Style B");
        for (int i = 0; i < 200; i++)
        {
            // Each new Game Manager loads another set of Style B chunks; over 200 runs every
            // variant is expected to turn up at least once.
            new UnityEngine.GameObject("Game Manager").AddComponent<GameManager>().genStyle = "Style B";
            UnityEngine.Engine.Step();
        }

        // nine chunks for each step slot, ten for each room slot, and the exit
        Assert.Equal(9 * 3 + 10 * 3 + 1, chunks.Distinct().Count());
    }
}
