// One test a scene, running the example as its start command does, each run in a folder of its own.
using System.Diagnostics;
using System.Text.RegularExpressions;
using BigGustave;
using UnityEngine;
using Xunit;

public class SceneTests
{
    private static string[] Run(string folder, string args)
    {
        // The example runs as its own process in the given folder, so files it writes, such as
        // PlayerPrefs.txt and screenshots, land there. Empty lines are dropped from its output.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll") + " " + args) { WorkingDirectory = folder, RedirectStandardOutput = true };
        using Process process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// A fresh temporary folder keeps saved counts and files from one test out of the others.
    /// </summary>
    private static string[] Run(string args) => Run(Directory.CreateTempSubdirectory().FullName, args);

    [Fact]
    public void ScreenshotsKeepCountingAcrossRuns()
    {
        // Both runs share one folder, so the saved count carries over. The first run captures two
        // photos, for Space and the right click, and the second captures a third, giving files 1
        // to 3.
        string folder = Directory.CreateTempSubdirectory().FullName;
        Assert.Equal(2, Run(folder, "Capture key Space rclick").Count(l => l == "photo captured"));
        Run(folder, "Capture key Space");
        for (int n = 1; n <= 3; ++n)
        {
            Png png = Png.Open(Path.Combine(folder, "Screenshot " + n + ".png"));
            Assert.Equal((1280, 960), (png.Width, png.Height));
        }
    }

    [Fact]
    public void TileListLogsCountAndMatches() => Assert.Equal(new[] { "List contains 9 entries.", "3", "firstMatchedItem: name6" }, Run("Manager").Take(3));

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    public void BoardFillsEveryCellOnceAndHidesTheEmptyOne(int n)
    {
        string[] pieces = Run("PinaxCreation " + n).Where(l => l.Contains("(Clone)")).ToArray();
        // Cell i lies at (i / n, i % n): for n = 3, i = 5 gives (1, 2).
        IEnumerable<string> cells = Enumerable.Range(0, n * n).Select(i => "(" + i / n + ", " + i % n + ", 0)");
        Assert.Equal(cells.Order(), pieces.Select(l => Regex.Match(l, @"at (\(.*?\))").Groups[1].Value).Order());
        Assert.Equal(n * n, pieces.Select(l => l.Split(' ')[0]).Distinct().Count());
        // Only the piece at (n - 1, 0), the bottom-right cell, may end with its sprite hidden and
        // its collider off.
        Assert.All(pieces, l => Assert.Equal(l.Contains("at (" + (n - 1) + ", 0, 0)"), l.EndsWith("hidden collider off")));
        // The cell at x = i / n, y = i % n holds piece (n - 1 - y) * n + x + 1. For n = 3, (0, 0)
        // holds 7 and (0, 2) holds 1, and the hidden cell (2, 0) holds n², the last piece.
        Assert.Equal(Enumerable.Range(0, n * n).Select(i => (n - 1 - i % n) * n + i / n + 1 + "(Clone) [Untagged] active at (" + i / n + ", " + i % n + ", 0)"), pieces.Select(l => l.Substring(0, l.IndexOf(" scale"))));
    }

    [Fact]
    public void PuzzleMovesOnlyANeighbourAndCountsInversions()
    {
        // Piece 8 starts at (1, 0), beside the empty cell at (2, 0), so the first click swaps
        // them. Piece 1 at (0, 2) is not beside the gap, and (5, 5) lies off the board. Neither of
        // those clicks may move anything.
        string[] lines = Run("Puzzle click 1 0 click 0 2 click 5 5");
        Assert.Equal(new[] { "0", "puzzle is solvable", "0", "puzzle is solvable" }, lines.Take(4));
        Assert.StartsWith("Puzzle ", lines[4]);
        Assert.Contains(lines, l => l.StartsWith("8 [piece] active at (2, 0, 0)"));
        Assert.Contains(lines, l => l.StartsWith("1 [piece] active at (0, 2, 0)"));
        Assert.Contains(lines, l => l.StartsWith("keno [emptySlot] active at (1, 0, 0)"));
        // Swapping pieces 1 and 2 gives exactly one inversion, and with an odd count the puzzle is
        // reported unsolvable.
        Assert.Equal(new[] { "1", "puzzle is not solvable" }, Run("Puzzle 2 1 3 4 5 6 7 8 click 0 2").Take(2));
    }

    [Fact]
    public void StartOptionsShowsOrataAndHidesAorataPastTheEmptyEntry()
    {
        string[] lines = Run("StartOptions");
        // The two aorata are hidden and the orata shown; the null entry must not stop the loop.
        Assert.Equal(2, lines.Count(l => l.StartsWith("orato ") && l.Contains("] active")));
        Assert.Equal(2, lines.Count(l => l.StartsWith("aorato ") && l.Contains("] inactive")));
    }

    [Fact]
    public void TileFlashesForOneSecondAfterLysi()
    {
        string[] lines = Run("TileSet msg Lysi wait 0.05 show wait 0.1 show wait 1 show msg Tyflo show msg Emfanisou");
        // Each show prints three lines (the host with its collider state, then the front and back
        // sprites), so five shows give 15 lines. These are read after 0.05 s, 0.15 s and 1.15 s
        // past Lysi, then after Tyflo and after Emfanisou.
        string[] states = { "collider off", "hidden", "hidden", "collider on", "shown", "shown", "collider off", "shown", "shown", "collider off", "hidden", "shown", "collider off", "shown", "shown" };
        Assert.Equal(states.Length, lines.Length);
        for (int index = 0; index < states.Length; ++index)
            Assert.EndsWith(states[index], lines[index]);
        // The front's and back's lines carry the values that Build sent by message.
        Assert.Contains("scale (0.9, 0.9, 1) sprite front (x:0, y:0, width:1, height:1) RGBA(1, 0, 0, 1)", lines[1]);
        Assert.Contains("at (0, 0, 0.1) scale (1, 1, 1) sprite back (x:0, y:0, width:1, height:1) RGBA(0, 1, 0, 1)", lines[2]);
    }

    [Fact]
    public void EachClickPrintsTheNextName() => Assert.Equal(new[] { "dalretraZenvator-2", "dalretraZenvator-1", "Draleto", "dalretraZenvator1" }, Run("recieve click 0 0 click 0 0 click 0 0 click 0 0").Take(4));

    [Fact]
    public void ClickPutsTheBlueSpriteOnKati()
    {
        // The five numbers come before the first show. The show before the click still has the
        // start sprite, and the final show has lok, turned blue.
        string[] lines = Run("test show click 0 0");
        Assert.Equal(new[] { "0", "1", "2", "3", "4" }, lines.Take(5));
        Assert.Contains("sprite start ", lines[5]);
        Assert.Contains("sprite lok (x:0, y:0, width:1, height:1) RGBA(0, 0, 1, 1)", lines[6]);
    }

    [Fact]
    public void PhotoIsCutIntoNinePiecesOneSecondAfterTheClick()
    {
        // Eleven lines in all: the show at 0.9 s prints only the host, so nothing is cut yet. The
        // final show prints the host again and then the nine pieces.
        string[] lines = Run("testCut click 0 0 wait 0.9 show wait 0.2");
        Assert.StartsWith("testCut ", lines[1]);
        string[] pieces = lines.Skip(2).ToArray();
        Assert.Equal(new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3" }, pieces.Select(l => l.Split(' ')[0]));
        for (int index = 0; index < 9; ++index)
            Assert.Contains("at (" + index % 3 * 102 + ", " + index / 3 * 102 + ", 0)", pieces[index]);
    }

    [Fact]
    public void TextureIsCutIntoTwoHundredPiecesInsideIt()
    {
        string[] pieces = Run("testSpritePuzzle 1024 768 wait 1.1").Where(l => l.StartsWith("piece ")).ToArray();
        Assert.Equal(200, pieces.Length);
        foreach (string piece in pieces)
        {
            // The four numbers are x, y, width and height, and each piece's rect must end inside
            // the 1024×768 texture.
            int[] r = Regex.Match(piece, @"x:(\d+), y:(\d+), width:(\d+), height:(\d+)").Groups.Values.Skip(1).Select(g => int.Parse(g.Value)).ToArray();
            Assert.True(r[0] + r[2] <= 1024 && r[1] + r[3] <= 768, piece);
        }
    }

    [Fact]
    public void ShufflesTurnUpEveryOrderOfThree()
    {
        // The printed sprite order is random, so only its sorted names are compared.
        Assert.Equal(new[] { "a", "b", "c" }, Run("StaticManager a b c")[0].Split(' ').Order());
        HashSet<string> sprites = new HashSet<string>();
        HashSet<string> colors = new HashSet<string>();
        // Three items have six orders; 300 shuffles that are fair make missing one all but
        // impossible. The colours are told apart by their red channel, 0, 1 or 2.
        for (int n = 0; n < 300; ++n)
        {
            Sprite[] s = { new Sprite { name = "a" }, new Sprite { name = "b" }, new Sprite { name = "c" } };
            StaticManager.RandomizeSprites(s);
            sprites.Add(string.Concat(s.Select(x => x.name)));
            Color[] c = { new Color(0f, 0f, 0f), new Color(1f, 0f, 0f), new Color(2f, 0f, 0f) };
            StaticManager.RandomizeColors(c);
            colors.Add(string.Concat(c.Select(x => x.r)));
        }
        Assert.Equal(6, sprites.Count);
        Assert.Equal(6, colors.Count);
    }
}
