/*
 * Drives the game through a Session with text commands (wait, tap, drag, press, show) and checks
 * the text screen it prints, along with state such as BatchController.Instance,
 * CurrencyManager.Instance and the recorded analytics events and ads. Each test builds its own
 * Session, either fresh or through Session.AtBatch, whose callback can change the saved data
 * before play, often placing penguins with Session.SaveWorld. Penguins print as their name and
 * order, as in PONGO (0), next to the floatie that holds them. On reads a screen back into the
 * floatie names showing a given content, so later drag commands can target penguins by where they
 * landed.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>J3 batch, J4 scooter, J5 merge, J6 recycle bin, J7 accelerate, J8 new floatie, J9 new penguin, J26 tutorials, J31 analytics, J34 particles</summary>
    public class CoreLoopTests
    {
        /// <summary>
        /// The opening countdown shows 00:19, so 25 seconds of waiting lets the first scooter
        /// arrive.
        /// </summary>
        const string FirstBatch = "wait 25";
        /// <summary>
        /// The first scooter brings seven PONGO penguins and each tap unloads one, so seven taps
        /// empty it and five leave two aboard.
        /// </summary>
        static readonly string[] CollectFive = Enumerable.Repeat("tap ScooterPingu", 5).ToArray();
        static readonly string[] CollectSeven = Enumerable.Repeat("tap ScooterPingu", 7).ToArray();

        [Fact]
        public void WhenTheCountdownEndsTheScooterBringsTheBatchWhoseTapsPayTheEntryAndPutThePenguinsOnFloatiesThenLeaves()
        {
            Session game = new Session();
            Assert.Contains("batch 0  next batch in 00:19", game.Show());

            string arrived = game.Run(FirstBatch, "show");
            Assert.Contains("batch 1\n", arrived);
            Assert.Contains("scooter here: PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0)\n", arrived);

            string screen = game.Run("tap ScooterPingu", "show");

            // Each unloaded penguin pays 10 coins, which is how seven of them reach the 70 checked
            // below.
            Assert.Contains("coins 10 ", screen);
            Assert.Single(On(screen, "PONGO (0)"));
            Assert.Contains("scooter here: PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0)\n", screen);

            // The first tap was already made above, so the remaining six empty the scooter.
            game.Run(CollectSeven.Skip(1).ToArray());
            screen = game.Show();
            Assert.Contains("coins 70 ", screen);
            Assert.Equal(7, On(screen, "PONGO (0)").Length);
            Assert.DoesNotContain("scooter here", screen);
            // Once the scooter is empty it leaves and the next countdown starts, shown here at
            // 00:24.
            Assert.Contains("batch 1  next batch in 00:24", screen);
            // No error was recorded by the session during any of these steps.
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void OnAFullGridThePenguinStaysAndTheThirdTapShowsTheTooltipUntilAFloatieIsFreed()
        {
            Session game = new Session();
            game.Run(FirstBatch);
            game.Run(CollectSeven);
            // The first batch fills the grid of seven; 30 seconds bring the second scooter, and
            // its first two taps unload nothing.
            game.Run("wait 30", "tap ScooterPingu", "tap ScooterPingu");
            string screen = game.Show();
            Assert.Equal(7, On(screen, "PONGO (0)").Length);
            Assert.Contains("coins 70 ", screen);
            Assert.Contains("scooter here: PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0)\n", screen);
            Assert.DoesNotContain("tooltip", screen);

            // Only the third tap on a full grid shows the full-grid tooltip.
            screen = game.Run("tap ScooterPingu", "show");
            Assert.Contains("tooltip FullGridTooltip: THE_GRID_IS_FULL", screen);

            // Selling the first penguin frees its floatie, and the next tap puts a scooter penguin
            // there, leaving six aboard.
            string sold = On(screen, "PONGO (0)")[0];
            screen = game.Run("drag " + sold + " RecycleBin", "press TrashcanPopup.Confirm", "tap ScooterPingu", "show");
            Assert.Contains("  " + sold + ": PONGO (0)", screen);
            Assert.Contains("scooter here: PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0), PONGO (0)\n", screen);
        }

        [Fact]
        public void AnEqualPenguinMergesAFreeFloatieTakesThePenguinAndAnotherOrderSwitches()
        {
            Session game = new Session();
            game.Run(FirstBatch);
            string[] pongos = On(game.Run(CollectFive.Append("show").ToArray()), "PONGO (0)");

            // Two order-0 penguins merge into one KEVIN of order 1 on the target floatie and leave
            // the dragged one free.
            string screen = game.Run("drag " + pongos[0] + " " + pongos[1], "show");
            Assert.Contains("  " + pongos[0] + ": free", screen);
            Assert.Contains("  " + pongos[1] + ": KEVIN (1)", screen);

            string free = On(screen, "free")[0];
            // The merge opened the new-penguin screen, which is closed before dragging again;
            // dropping on a free floatie just moves the penguin.
            screen = game.Run("press NewPinguUI.PlayOutroAnimation", "drag " + pongos[1] + " " + free, "show");
            Assert.Contains("  " + pongos[1] + ": free", screen);
            Assert.Contains("  " + free + ": KEVIN (1)", screen);

            // Penguins of different orders trade places instead of merging.
            screen = game.Run("drag " + pongos[2] + " " + free, "show");
            Assert.Contains("  " + pongos[2] + ": KEVIN (1)", screen);
            Assert.Contains("  " + free + ": PONGO (0)", screen);

            // a switched penguin can be dragged again
            Assert.Contains("  " + pongos[0] + ": KEVIN (1)", game.Run("drag " + pongos[2] + " " + pongos[0], "show"));
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void PenguinsOfTheLastOrderSwitchInsteadOfMerging()
        {
            // The dragged floaties both hold order 49, shown as SPLATTY (49); after the drag both
            // are still at 49 and no error is recorded, so no merge goes past that order.
            Session game = Session.AtBatch(0, 20, changeSave: saved => Session.SaveWorld(0, 49, 49, 49));

            string screen = game.Run("drag Floatie00 Floatie01", "show");

            Assert.Contains("Floatie00: SPLATTY (49)", screen);
            Assert.Contains("Floatie01: SPLATTY (49)", screen);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ThePenguinDroppedOnTheBinIsSoldOnConfirmAndKeptOnCancel()
        {
            Session game = new Session();
            game.Run(FirstBatch);
            string pongo = On(game.Run(CollectFive.Append("show").ToArray()), "PONGO (0)")[0];

            // Tapping the bin only shows the tooltip telling the player to drag a penguin onto it.
            Assert.Contains("tooltip RecycleTooltip: DRAG_AND_DROP", game.Run("tap RecycleBin", "show"));
            string screen = game.Run("drag " + pongo + " RecycleBin", "show");
            // Dropping a penguin opens the sale popup, where an order-0 penguin is offered for 5
            // coins.
            Assert.Contains("screen TrashcanPopupUI\n  SellCoinText: 5\n", screen);

            screen = game.Run("press TrashcanPopup.Cancel", "show");
            Assert.Contains("  " + pongo + ": PONGO (0)", screen);
            Assert.DoesNotContain("TrashcanPopupUI", screen);

            // Coins fly to the counter before they are added, so two seconds pass before checking
            // the 50 from the taps plus the 5 of the sale.
            screen = game.Run("drag " + pongo + " RecycleBin", "press TrashcanPopup.Confirm", "wait 2", "show");
            Assert.Contains("  " + pongo + ": free", screen);
            Assert.Contains("coins 55 ", screen);
        }

        [Fact]
        public void EachTapTakesASecondOffAndEnoughGemsBringTheBatchNow()
        {
            Session game = new Session();
            // Read before the presses; each press command also runs about a second of frames,
            // which the range below counts along with the two seconds taken off.
            float before = BatchController.Instance.CurrentSpawnTime;
            game.Run("press ReduceBatchTimer.ReduceTimer", "press ReduceBatchTimer.ReduceTimer");
            // two seconds of frames and two seconds taken off
            Assert.InRange(before - BatchController.Instance.CurrentSpawnTime, 3.9f, 4.1f);

            // Paying the popup's price of 10 gems leaves 2 of the 12 and brings batch 11 with its
            // scooter at once.
            game = Session.AtBatch(10, 60, 12, saved => saved.currentAdsToAccelerate = 3);
            string screen = game.Run("press BatchTimer.ShowAcceleratorPopUp", "show");
            Assert.Contains("screen AcceleratorUI\n  PriceText: 10\n", screen);

            screen = game.Run("press AcceleratorPopUp.AccelerateBatchWithGems", "show");
            Assert.Contains("coins 0  gems 2", screen);
            Assert.Contains("batch 11\nscooter", screen);
            Assert.DoesNotContain("AcceleratorUI", screen);
        }

        [Fact]
        public void WithTooFewGemsTheGemStoreOpensAndAnAdBringsTheBatch()
        {
            // With 9 gems, below the price of 10, the accelerator opens the in-app store instead
            // and the batch stays at 10.
            Session game = Session.AtBatch(10, 60, 9, saved => saved.currentAdsToAccelerate = 3);
            game.Run("press BatchTimer.ShowAcceleratorPopUp", "press AcceleratorPopUp.AccelerateBatchWithGems");
            Assert.True(MenuController.instance.IsScreenShowingById(MenuScreenId.InAppStoreUI));
            Assert.Contains("batch 10  next batch in", game.Show());

            // Closing the store and choosing the ad shows one ad, brings batch 11 without spending
            // gems and uses one of the three ads left.
            game.Run("press IAPPopUp.CloseIAPPopUp", "press AcceleratorPopUp.TryToAccelerateWithAd");

            Assert.Single(Advertisement.Shown);
            Assert.Contains("coins 0  gems 9", game.Show());
            Assert.Equal(11, BatchController.Instance.CurrentBatch.currentBatch);
            Assert.Equal(2, BatchController.Instance.CurrentBatch.currentAdsToAccelerate);
        }

        [Fact]
        public void TheAcceleratorClosedBeforeTheBatchArrivesLeavesTheScreenOpenThenAlone()
        {
            Session game = Session.AtBatch(10, 5);
            // The accelerator is closed and the menu opened before the countdown ends; three
            // seconds later batch 11 has arrived and the menu is still shown.
            game.Run("press BatchTimer.ShowAcceleratorPopUp", "press AcceleratorPopUp.CloseAcceleratorPopUp", "press MenuButton.OnButtonClick MenuUI", "wait 3");

            Assert.Contains("screen MENUPopup", game.Show());
            Assert.Contains("batch 11\n", game.Show());
        }

        [Fact]
        public void TheFifthBatchStartsTheSecondKeyBatchWithItsTimeAndCost()
        {
            Session game = Session.AtBatch(4, 1);
            // Six seconds bring batch 5, and the seven taps empty its scooter so that the next
            // countdown starts.
            game.Run("wait 6");
            game.Run(CollectSeven);

            // After batch 5 the countdown is 00:59, longer than the 00:24 after batch 1, and an
            // acceleration costs 10 gems.
            Assert.Contains("batch 5  next batch in 00:59", game.Show());
            Assert.Equal(10, BatchController.Instance.GetAccelerationCost());
        }

        [Fact]
        public void AFloatieUnlocksWhenTheGridsWorthPassesItsThresholdAndIsBoughtOnClose()
        {
            Session game = Session.AtBatch(0, 20, changeSave: saved => Session.SaveWorld(0, 4, 3, 3));
            // The drag raises the grid's worth past the next floatie's threshold, which opens the
            // new-floatie screen while Floatie07 stays locked until that screen is closed.
            Assert.Contains("screen NewFloatieUI", game.Run("drag Floatie00 Floatie01", "show"));
            Assert.Contains("Floatie07: locked", game.Show());

            // Closing the screen buys the floatie: Floatie07 becomes free and Floatie08 is the
            // next one locked.
            string screen = game.Run("press NewFloatieUI.PlayOutAnimation", "show");
            Assert.Contains("Floatie07: free", screen);
            Assert.Contains("Floatie08: locked", screen);
            Assert.DoesNotContain("NewFloatieUI", screen);
            // the unlocked floatie wears the skin, not the world's picture
            Assert.Equal("Skins/DEFAULT/Floati2", MainScene.Floaties[7].spriteRenderer.sprite.name);
        }

        [Fact]
        public void AMergeIntoANewOrderShowsTheNewPenguinAndItsCategory()
        {
            Session game = new Session();
            game.Run(FirstBatch);
            string[] pongos = On(game.Run(CollectSeven.Append("show").ToArray()), "PONGO (0)");

            // The first merge into order 1 opens the new-penguin screen with its name, and the
            // category line stars the newly reached KEVIN and shows each order not yet reached as
            // a question mark.
            string screen = game.Run("drag " + pongos[0] + " " + pongos[1], "show");
            Assert.Contains("new penguin's category: PONGO, KEVIN*, ?, ?, ?\n", screen);
            Assert.Contains("screen NewPenguinUI\n  Name: Kevin\n", screen);
            // a merge leaves the grid's worth at 7, below the first floatie's 8
            Assert.DoesNotContain("NewFloatieUI", screen);
            Assert.Contains("Floatie07: locked", screen);

            // Once closed, the screen stays away, and a second merge into KEVIN, an order already
            // reached, does not open it again.
            Assert.DoesNotContain("NewPenguinUI", game.Run("press NewPinguUI.PlayOutroAnimation", "show"));
            Assert.DoesNotContain("NewPenguinUI", game.Run("drag " + pongos[2] + " " + pongos[3], "show"));
            // the next new penguin shines in its own place; the last one's place stops turning
            Transform kevin = MainScene.Screens.OfType<NewPinguUI>().Single().penguinObjects[1].transform;
            // Merging the two KEVINs reaches order 2, and KEVIN loses its star in the category
            // line.
            Assert.Contains("new penguin's category: PONGO, KEVIN, ", game.Run("drag " + pongos[1] + " " + pongos[3], "show"));
            // The angle is read once the newer penguin shows, and after one more second it must be
            // unchanged.
            float angle = kevin.eulerAngles.z;
            game.Run("wait 1");
            Assert.Equal(angle, kevin.eulerAngles.z);
        }

        [Fact]
        public void TheCollectHandShowsWhileTheFirstScooterIsHereAndTheMergeHandWhileItsPenguinsFillTheGrid()
        {
            Session game = new Session();
            // Before the first scooter arrives there is no collect hand.
            Assert.DoesNotContain("ImportPenguinsHand", game.Show());
            Assert.Contains("hands: ImportPenguinsHand", game.Run(FirstBatch, "show"));

            // the first batch's penguins fill the grid of 7
            game = Session.AtBatch(1, 20, changeSave: saved =>
            {
                saved.currentAdsToAccelerate = -1;
                Session.SaveWorld(0, 0, 0, 0, 0, 0, 0, 0, 0);
            });
            Assert.Contains("MergePenguinsHand", game.Show());
            Assert.DoesNotContain("ImportPenguinsHand", game.Show());

            // The merge hand shows while order-0 penguins fill the grid, and the first merge hides
            // it.
            Assert.DoesNotContain("MergePenguinsHand", game.Run("drag Floatie00 Floatie01", "show"));
        }

        [Fact]
        public void MergesFloatiesAndAccelerationsReachTheAnalytics()
        {
            Session game = Session.AtBatch(10, 60, changeSave: saved =>
            {
                saved.currentAdsToAccelerate = 3;
                Session.SaveWorld(0, 3, 3, 3);
            });
            game.Run("drag Floatie00 Floatie01", "press NewPinguUI.PlayOutroAnimation", "press NewFloatieUI.PlayOutAnimation");
            game.Run("press BatchTimer.ShowAcceleratorPopUp", "press AcceleratorPopUp.TryToAccelerateWithAd");

            // The three events are the penguin unlock from the merge, the floatie unlock and the
            // acceleration paid with an ad.
            Assert.Equal(3, Analytics.Events.Count);
            Assert.Equal(4, Analytics.Events.Single(e => e.Name == "unlock_penguin").Data["order"]);
            Assert.Equal(0, Analytics.Events.Single(e => e.Name == "unlock_floatie").Data["index"]);
            Assert.Equal("SeeAd", Analytics.Events.Single(e => e.Name == "accelerate_batch").Data["currency"]);
        }

        [Fact]
        public void CoinsAndGemsFlyToTheCountersAndAreAddedWhenTheyArrive()
        {
            Session game = new Session();
            game.Run(FirstBatch);
            string pongo = On(game.Run(CollectFive.Append("show").ToArray()), "PONGO (0)")[0];
            game.Run("drag " + pongo + " RecycleBin");

            // The sale and the gem reward are made directly, then half a second of frames runs
            // while both are still on their way as particles and not yet counted.
            Object.FindObjectOfType<TrashcanPopup>().Confirm();
            SafeController.instance.TryReward("gems");
            Engine.Advance(0.5f, Game.FrameTime);
            Assert.Equal(50, CurrencyManager.Instance.TotalCoins);
            Assert.Equal(0, CurrencyManager.Instance.Gems);
            Assert.NotNull(Commands.Find("CoinsParticle"));
            Assert.NotNull(Commands.Find("GemParticle"));

            // One more second lands them, 50 plus 5 coins and 100 gems, and the particles are
            // gone.
            Engine.Advance(1f, Game.FrameTime);
            Assert.Equal(55, CurrencyManager.Instance.TotalCoins);
            Assert.Equal(100, CurrencyManager.Instance.Gems);
            Assert.Null(Commands.Find("CoinsParticle"));
            Assert.Null(Commands.Find("GemParticle"));
        }

        /// <summary>The floaties that show what, in the order of the screen</summary>
        static string[] On(string screen, string what)
        {
            // Each match is a name Floatie0 plus one digit, then a colon, a space, the content and
            // a line end, so floaties numbered 10 or more are never found; Regex.Escape keeps the
            // parentheses of a content such as PONGO (0) literal.
            return Regex.Matches(screen, @"(Floatie0\d): " + Regex.Escape(what) + "\n").Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
