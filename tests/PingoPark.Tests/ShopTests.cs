/*
 * Plays the gem store, the VIP pass and the offerwall through a Session and reads back what the
 * screen shows. BillingStandIn records the product ids that were requested. It reports purchases
 * unpaid unless a test sets PurchasesSucceed, and reports only the subscriptions a test adds.
 * OfferwallService counts how often the offerwall is shown and lets a test report completed
 * offers. The helpers at the end open the gem store from the penguin store and turn on the VIP
 * pass after the game's daily gem check.
 */
using System;
using System.Text.RegularExpressions;
using Offerwall;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>J27 gem store, J28 VIP pass and daily gems, J29 offerwall</summary>
    public class ShopTests
    {
        [Fact]
        public void ABuyInTheGemStoreAsksTheBillingWhichAnswersUnpaidSoNothingIsAdded()
        {
            Session game = OpenStore();
            game.Run("press IAPPopUp.BuySmallGemProduct");
            string screen = game.Show();

            // Exactly one billing request went out, for the small gem product. The unpaid answer
            // leaves both balances at zero and the store open with no loading text.
            Assert.Equal(new[] { "SmallGemProduct" }, BillingStandIn.Requests);
            Assert.Contains("coins 0  gems 0", screen);
            Assert.Contains("screen InAppStoreUI", screen);
            Assert.DoesNotContain("LoadingText", screen);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void APaidPurchaseSetByTheTestGivesTheProductsGemsWhichConvertToCoins()
        {
            Session game = OpenStore();
            BillingStandIn.PurchasesSucceed = true;
            game.Run("press IAPPopUp.BuyGemBundle", "wait 3");
            Assert.Contains("coins 1000  gems 7", game.Show());

            game.Run("press IAPPopUp.TurnGemsIntoCoins", "wait 3");
            // Turning gems into coins trades one gem for 100 coins: coins go from 1000 to 1100 and
            // gems from 7 to 6.
            Assert.Contains("coins 1100  gems 6", game.Show());
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void TheVipScreenOpensFromAClosedPremiumFloatieAndFromTheMenuAndTheFloatieStaysClosedWithoutThePass()
        {
            Session game = Session.AtBatch(7);
            // Floatie13 is a closed premium floatie, so tapping it opens the VIP screen.
            game.Run("tap Floatie13");
            Assert.Contains("screen VipPassUI", game.Show());

            // the menu's button comes with the tenth floatie
            Assert.StartsWith("no button", game.Run("press BackButton.OnClickButton", "press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick VipPassUI"));
            // The Regex replaces only the first three "bought":false entries in the saved worlds
            // data, so three more floaties are bought on restart.
            game.Restart(() => PlayerPrefs.SetString("WorldsData", new Regex("\"bought\":false").Replace(PlayerPrefs.GetString("WorldsData"), "\"bought\":true", 3)));
            game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick VipPassUI");
            string screen = game.Show();
            Assert.Contains("screen VipPassUI", screen);
            // Opening the VIP screen buys nothing: without the pass the premium floatie stays
            // closed.
            Assert.Contains("Floatie13: premium, closed", screen);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ASubscribedPlayerGetsThePremiumFloatiesTheMultipliersAndTheDailyGems()
        {
            Session game = Subscribed();
            string screen = game.Show();
            // With the pass the premium floatie becomes free, and the daily gems screen opens on
            // resume.
            Assert.Contains("Floatie13: free", screen);
            Assert.Contains("screen DailyGemsVip", screen);

            game.Run("press DailyGemsUI.ClaimGems", "wait 3");
            float before = Singleton<BatchController>.Instance.CurrentSpawnTime;
            game.Run("press ReduceBatchTimer.ReduceTimer");

            // the tapper takes two seconds off, and one second passed
            Assert.InRange(before - Singleton<BatchController>.Instance.CurrentSpawnTime, 2.9f, 3.1f);
            // The daily claim added 10 gems to a player who started with none.
            Assert.Contains("gems 10", game.Show());
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ASubscribedPlayersPenguinBringsAsManyPuzzlePiecesAsTheMultiplier()
        {
            Session game = Session.AtBatch(12, 20);
            Subscribe(game);
            // At 100 every penguin carries a piece, so the count below depends only on the
            // multiplier.
            PuzzleController.instance.probabilityToFindPieceInPenguins = 100;
            // The 20-second wait lets the batch countdown, saved at 20, run out so a scooter
            // penguin can be tapped.
            game.Run("press DailyGemsUI.ClaimGems", "wait 20", "tap ScooterPingu");

            // One penguin brought 2 pending pieces, the VIP multiplier.
            Assert.Contains("puzzle pieces: 2 pending", game.Show());
        }

        [Fact]
        public void TheDailyGemsComeOnlyOnceADay()
        {
            Session game = Subscribed();
            // Pause and resume run the daily check again on the same day, and the screen must not
            // come back.
            game.Run("press DailyGemsUI.ClaimGems", "wait 1", "pause", "resume");
            Assert.DoesNotContain("screen DailyGemsVip", game.Show());

            // The claim date is kept in PlayerPrefs, so a restart on the same day shows nothing
            // either.
            game.Restart();
            Subscribe(game);
            Assert.DoesNotContain("screen DailyGemsVip", game.Show());

            // Setting the saved claim date to yesterday's ticks makes the gems due again.
            game.Restart(() => PlayerPrefs.SetString("SubscriptionDailyGemDate", DateTime.Today.AddDays(-1).Ticks.ToString()));
            Subscribe(game);
            Assert.Contains("screen DailyGemsVip", game.Show());
        }

        [Fact]
        public void TheOfferwallOpensFromTheStoreAndItsReportedDiamondsArePaid()
        {
            Session game = OpenStore();
            game.Run("press IAPPopUp.OpenOfferwallScreen");
            Assert.Contains("screen OfferwallUI", game.Show());

            game.Run("press OfferwallUI.ShowOfferwall");
            // The offerwall is shown once, and the in-game screen closes while it is open.
            Assert.Equal(1, OfferwallService.ShowCount);
            Assert.DoesNotContain("screen OfferwallUI", game.Show());
            Assert.Contains("offerwall opened", game.Show());

            // Reports a completed offer worth 5 diamonds; reopening the screen then shows the
            // reward text.
            OfferwallService.CompleteOffer(5);
            game.Run("press IAPPopUp.OpenOfferwallScreen", "press OfferwallUI.ShowOfferwall");
            Assert.Contains("RewardText", game.Show());

            game.Run("press OfferwallUI.GetDiamondsReward", "wait 3");
            // The reported 5 diamonds arrive as 5 gems.
            Assert.Contains("gems 5", game.Show());
            Assert.Equal("", game.Errors);
        }

        /// <summary>The penguin store sends a player without coins to the gem store</summary>
        static Session OpenStore()
        {
            // Batch 7 with no coins and no gems, so the first slot cannot be paid for with coins.
            Session game = Session.AtBatch(7);
            game.Run("press MenuButton.OnButtonClick PenguinStoreUI", "press PenguinStoreSlot.OnClickBuyPenguin 00");
            return game;
        }

        /// <summary>A player whose VIP pass the billing stand-in reports, checked on resume</summary>
        static Session Subscribed()
        {
            Session game = new Session();
            Subscribe(game);
            return game;
        }

        static void Subscribe(Session game)
        {
            // after the check of the daily gems five seconds into the game
            game.Run("wait 5");
            BillingStandIn.ActiveSubscriptions.Add("vip_pass");
            game.Run("resume");
        }
    }
}
