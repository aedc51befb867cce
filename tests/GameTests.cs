/*
 * Runs Program.Main on scripted command text by swapping the console's reader and writer. It then
 * checks the printed screens: the last screen for taps and the results label, the first screen for
 * the starting time, and the unread input for quitting.
 */
using System;
using System.IO;
using Xunit;

// The stand-in's state is shared, so these run one at a time, in one class.
public class GameTests
{
    static string Run(TextReader input)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(input);
        Console.SetOut(output);
        // Main returns once input runs out or the game quits, so the writer then holds every
        // screen.
        Program.Main();
        return output.ToString();
    }

    [Theory]
    [InlineData("tap 0\nwait 11\ntap 0", "Scores: 1 | Bin: 0 | - | - | - | -")]
    [InlineData("tap 0\nwait 14\ntap 0\ntap 0", "Scores: 0 | Bin: 1 | raw | - | - | -")]
    [InlineData("tap 0\ntap 0", "Scores: 0 | Bin: 0 | - | - | - | -")]
    [InlineData("wait 14\ntap 0", "Scores: 0 | Bin: 0 | raw | - | - | -")]
    public void TapPlacesOrCollectsByState(string commands, string screen)
    {
        Assert.EndsWith(screen + "\n", Run(new StringReader(commands)));
    }

    [Fact]
    public void RoundCountsDownAndSavesTheSumOfAllSpots()
    {
        string output = Run(new StringReader("tap 0\ntap 1\nwait 11\ntap 0\ntap 1\nwait 60"));
        Assert.StartsWith("Time: 60 | Scores: 0", output);
        Assert.EndsWith("Your Scores: 2\n", output);
    }

    [Fact]
    public void EscapeOnResultsScreenQuits()
    {
        StringReader input = new StringReader("wait 61\nesc\nwait 1");
        Assert.EndsWith("Your Scores: 0\n", Run(input));
        // The line after esc is still unread, which shows the loop stopped on quit and not at the
        // end of input.
        Assert.Equal("wait 1", input.ReadLine());
    }

    [Fact]
    public void StartButtonReportsClick()
    {
        Assert.Contains("Started: True", Run(new StringReader("start")));
    }
}
