/*
 * Plays a new player's first screen and a return to a saved park through a Session, and reads the
 * batch countdown off the shown screen. The return test sets OfflineSince before restarting, so
 * the countdown must drop by the time away as well as by the time played. The quit test drives
 * Host.Program.Main through redirected console input and output.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>J1 start the game, J2 save and come back</summary>
    public class StartTests
    {
        [Fact]
        public void ANewPlayerGetsTheWorldsFloatiesNoCoinsAndTheFirstBatchCountingDown()
        {
            Session game = new Session();
            string screen = game.Show();

            Assert.Contains("coins 0  gems 0", screen);
            // Floaties 00 to 06 start free; 07 is locked and 13 is premium.
            Assert.Matches("Floatie00: free", screen);
            Assert.Contains("Floatie06: free", screen);
            Assert.Contains("Floatie07: locked", screen);
            Assert.Contains("Floatie13: premium, closed", screen);
            int before = Countdown(screen);
            game.Run("wait 3");
            // After three seconds the countdown should be 3 lower, give or take a second.
            Assert.InRange(Countdown(game.Show()), before - 4, before - 2);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void APlayerWhoComesBackFindsTheParkAsLeftAndTheTimerShortenedByTheTimeAway()
        {
            Session game = new Session();
            // The wait lets the first batch come; the seven taps should leave seven PONGO on the
            // floaties.
            game.Run("wait 25", "tap ScooterPingu", "tap ScooterPingu", "tap ScooterPingu", "tap ScooterPingu", "tap ScooterPingu", "tap ScooterPingu", "tap ScooterPingu");
            string left = game.Show();

            // ten seconds away
            game.Restart(() => PlayerPrefs.SetString("OfflineSince", DateTime.UtcNow.AddSeconds(-10).Ticks.ToString()));
            string back = game.Show();

            Assert.Contains("coins 70", back);
            Assert.Contains("batch 1", back);
            Assert.Equal(Regex.Matches(left, ": PONGO").Count, Regex.Matches(back, ": PONGO").Count);
            Assert.Equal(7, Regex.Matches(back, ": PONGO").Count);
            // Ten seconds away plus the restart put the countdown 9 to 12 seconds lower than when
            // the player left.
            Assert.InRange(Countdown(back), Countdown(left) - 12, Countdown(left) - 9);
        }

        [Fact]
        public void QuitEndsThePlayersSessionEvenWithAWordAfterIt()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // The first input line is quit followed by a word. If that did not end the session,
            // the show on the next line would print coins.
            Console.SetIn(new StringReader("quit now\nshow\n"));
            Console.SetOut(output);
            // Runs the host on this session's save file while the console output is captured.
            Host.Program.Main(new[] { "--save", new Session().SavePath });
            Console.SetOut(console);

            Assert.DoesNotContain("coins", output.ToString());
        }

        static int Countdown(string screen)
        {
            // Example: "next batch in 01:05" gives 1 * 60 + 5 = 65 seconds.
            Match time = Regex.Match(screen, @"next batch in (\d\d):(\d\d)");
            // The screen is passed as the message, so a failure shows what was printed.
            Assert.True(time.Success, screen);
            return int.Parse(time.Groups[1].Value) * 60 + int.Parse(time.Groups[2].Value);
        }
    }
}
