/*
 * Plays a new player's intro through a Session from the first cinematic, through merging the eggs
 * and the second cinematic, to the park, and checks each stage on the screen text. The second test
 * shows that a finished intro is skipped after a restart.
 */
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>J32 the intro</summary>
    public class IntroTests
    {
        [Fact]
        public void ANewPlayerSeesTheFirstCinematicMergesTheEggsSeesTheSecondCinematicThenThePark()
        {
            Session game = new Session(introDone: false);
            Assert.Contains("intro: first cinematic", game.Show());

            // The seven drags merge the eight eggs in pairs: 0+1 into 1, 2+3 into 3, then 1+3 into
            // 3, the same on the 4 to 7 side, and last 3+7 into 7, which leaves a level 3 egg on
            // floatie 7.
            game.Run("wait 5", "drag IntroFloatie0 IntroFloatie1", "drag IntroFloatie2 IntroFloatie3", "drag IntroFloatie1 IntroFloatie3",
                "drag IntroFloatie4 IntroFloatie5", "drag IntroFloatie6 IntroFloatie7", "drag IntroFloatie5 IntroFloatie7", "drag IntroFloatie3 IntroFloatie7");
            string eggs = game.Show();
            Assert.Contains("intro: eggs", eggs);
            Assert.Contains("IntroFloatie7: Hatching egg (3)", eggs);
            Assert.Contains("IntroFloatie3: empty", eggs);

            game.Run("wait 5");
            Assert.Contains("intro: second cinematic", game.Show());
            game.Run("wait 5");
            string park = game.Show();
            Assert.Contains("coins 0  gems 0", park);
            Assert.Contains("Floatie00: free", park);
            Assert.Contains("next batch in", park);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void AFinishedIntroIsNotShownAgain()
        {
            Session game = new Session(introDone: false);
            game.Run("wait 5");
            // The finish is called directly, and the restart then reloads the game from its save.
            IntroManager.Instance.OnFinishSecondCinematic();
            game.Restart();

            string screen = game.Show();
            Assert.DoesNotContain("intro", screen);
            Assert.Contains("coins 0  gems 0", screen);
        }
    }
}
