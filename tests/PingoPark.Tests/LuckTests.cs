/*
 * Plays the park's luck features through a Session. Its wait, tap, drag and press commands drive
 * the game, and its show output is the screen as text, checked with Contains and regular
 * expressions. Session.AtBatch builds each start, and changeSave edits the save first. Restart
 * reloads the game after its callback rewrites PlayerPrefs keys such as OfflineSince or a
 * feature's date, which simulates time away. Where a reward is drawn at random, the test reads the
 * manager's choice and checks the screen against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;
using Type = GlobalData.MissionsType;

namespace PingoPark.Tests
{
    /// <summary>J13 missions, J14 roulette, J15 fisherman, J16 chest, J18 seagull and party, J19 golden fish</summary>
    public class LuckTests
    {
        [Fact]
        public void GameEventsAdvanceTheMissionsWhoseRewardsArePaidAndTheMainOneDoubledByAnAd()
        {
            // The main mission has 60 s and pays 6 gems. Sub sets goalAmount 1, so each
            // sub-mission needs one event; they pay 150 coins, 300 coins and, after this switch, 4
            // gems for the merge.
            Mission mission = new Mission { remainingTime = 60, rewardType = GlobalData.RewardsType.Gems, rewardAmount = 6 };
            mission.subMissions.AddRange(new[] { Sub(Type.CollectBatch, 150), Sub(Type.CollectPenguins, 300), Sub(Type.MergePenguins, 4) });
            mission.subMissions[2].rewardType = GlobalData.RewardsType.Gems;
            // At batch 18 the missions button is absent, so the game is rebuilt at batch 19 with
            // the mission saved.
            Session game = Session.AtBatch(18);
            Assert.StartsWith("no button", game.Run("press MenuButton.OnButtonClick MissionsUI"));
            game = Session.AtBatch(19, 2, changeSave: saved => SaveManager.Instance.SaveCurrentMission(mission));

            // The scooter taps put PONGO penguins on floaties, and dragging the first two listed
            // onto each other is the one merge the third sub-mission needs.
            game.Run("wait 3", "tap ScooterPingu", "tap ScooterPingu");
            string[] penguins = Regex.Matches(game.Show(), @"(Floatie\d\d): PONGO").Select(m => m.Groups[1].Value).ToArray();
            game.Run("drag " + penguins[0] + " " + penguins[1]);
            string screen = game.Run("press MenuButton.OnButtonClick MissionsUI", "show");
            Assert.Contains("Description0: Recieve 1 motorbikes", screen);
            Assert.Contains("Description2: Merge 1 Penguins", screen);
            Assert.Equal(3, Regex.Matches(screen, @"Counter\d: Claim!").Count);

            int coins = Coins(game.Show());
            game.Run("press SubMissionsUI.ClaimReward 0", "press SubMissionsUI.ClaimReward 1", "press SubMissionsUI.ClaimReward 2", "wait 2");
            // The coin sub-missions pay 150 + 300 = 450 coins, and the merge pays 4 gems.
            Assert.Equal(coins + 450, Coins(game.Show()));
            Assert.Contains("gems 4\n", game.Show());
            Assert.Contains("RewardAmountText: 6 Gems", game.Run("press MissionsUI.ClaimReward", "show"));
            // The ad doubles the main reward, so 6 gems become 12 and the 4 gems held grow to 16.
            game.Run("press DiscoveryUI.TryDuplicateReward", "wait 2");
            Assert.Contains("gems 16\n", game.Show());
            Assert.DoesNotContain("screen DiscoveryUI", game.Show());
            Assert.Equal("", game.Errors);

            // once their time is over the missions are new, in play and after a day away
            Assert.Contains("SubMissionsCounterText: 0/3", game.Run("wait 60", "show"));
            // OfflineSince is stored in UTC ticks one day back, so the saved mission has expired
            // on load and the new one shows a timer just under 24 hours.
            game.Restart(() => PlayerPrefs.SetString("OfflineSince", DateTime.UtcNow.AddDays(-1).Ticks.ToString()));
            string renewed = game.Run("press MenuButton.OnButtonClick MissionsUI", "show");
            Assert.Contains("RemainingTimeText: 23:59:5", renewed);
            Assert.Contains("SubMissionsCounterText: 0/3", renewed);
        }

        [Fact]
        public void TheRoulettesFirstSpinIsFreeAndPaysTheRewardTheWheelDrew()
        {
            // The roulette button is missing at batch 18 and present at batch 19.
            Session game = Session.AtBatch(18);
            Assert.StartsWith("no button", game.Run("press MenuButton.OnButtonClick RouletteUI"));
            game = Session.AtBatch(19);
            Assert.Contains("SpinButtonText: Spin!", game.Run("press MenuButton.OnButtonClick RouletteUI", "show"));

            // Four seconds after the free spin, the amount shown must lie between the min (x) and
            // max (y) of the reward the manager drew.
            string shown = game.Run("press RouletteUI.SpinNormalRoulette", "wait 4", "show");
            WheelProbabilities reward = RouletteManager.instance.SelectedReward;
            int amount = int.Parse(Regex.Match(shown, @"RewardAmountText: (\d+)").Groups[1].Value);
            Assert.InRange(amount, reward.minAndMaxAmount.x, reward.minAndMaxAmount.y);
            string paid = game.Run("wait 5", "show");
            // Five seconds later the drawn reward is paid: coins or gems equal to the amount, or a
            // pending puzzle piece for any other type.
            Assert.Contains(reward.rewardType == GlobalData.RewardsType.Coins ? "coins " + amount + " "
                : reward.rewardType == GlobalData.RewardsType.Gems ? "gems " + amount + "\n" : "puzzle pieces: 1 pending", paid);
            // Three ad spins remain and no ad was shown, so the first spin cost neither.
            Assert.Contains("RemainingAdsText: x3", paid);
            Assert.Empty(Advertisement.Shown);
            // a wheel of many loops slows down to its end too
            MainScene.Screens.OfType<Roulette.RouletteUI>().Single().rouletteLoops = 11;
            Assert.Contains("RewardAmountText:", game.Run("press RouletteUI.SpinRouletteWithAD", "wait 36", "show"));
        }

        [Fact]
        public void TheLastAdSpinLeavesTheCooldownAfterWhichTheRouletteResets()
        {
            // The save leaves one ad spin and 5000 s of cooldown for when it is used.
            Session game = Session.AtBatch(19, 600, changeSave: saved =>
            {
                PlayerPrefs.SetInt("RemainingRouletteAds", 1);
                PlayerPrefs.SetInt("RouletteRemainingTime", 5000);
            });

            Assert.Contains("RemainingAdsText: x1", game.Run("press MenuButton.OnButtonClick RouletteUI", "show"));
            // 5000 s is 01:23:20, so after the last ad spin and the 10 s wait the countdown still
            // reads 01:23:xx, and the free spin is refused.
            string cooldown = game.Run("press RouletteUI.SpinRouletteWithAD", "wait 10", "show");
            Assert.Single(Advertisement.Shown);
            Assert.Contains("SpinButtonText: Come back in: 01:23:", cooldown);
            Assert.StartsWith("the button", game.Run("press RouletteUI.SpinNormalRoulette"));

            // Being away 5000 s covers the whole cooldown, so the wheel is free again with 3 ad
            // spins.
            game.Restart(() => PlayerPrefs.SetString("OfflineSince", DateTime.UtcNow.AddSeconds(-5000).Ticks.ToString()));
            Assert.Contains("SpinButtonText: Spin!", game.Run("press MenuButton.OnButtonClick RouletteUI", "show"));
            Assert.Equal(3, RouletteManager.instance.RemainingAds);
        }

        [Fact]
        public void TenTapsPullTheFishermansCatchWhichIsPaidTimesTheVIPMultiplier()
        {
            Session game = Session.AtBatch(8);
            game.Run("wait 5");
            // The subscription is added before resume, so it is active when the game resumes and
            // when the catch is paid.
            BillingStandIn.ActiveSubscriptions.Add("vip_pass");
            game.Run("resume");
            string room = ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN);
            Assert.Contains("StartFishingText:  Fish", room);
            // the menu's hand is gone with the menu
            Assert.Contains("hands: StartFishingHand\n", room);

            // Starting the fishing shows 9 s left at once, and ten seconds later the catch is
            // ready to tap.
            Assert.Contains("NextCatchIn: 00:00:09", game.Run("press FishermanUI.StartFishingAction", "show"));
            Assert.Contains("TapText:  Tap!", game.Run("wait 10", "show"));
            // Nine taps pay nothing yet: no Catch line is shown until the tenth.
            for (int tap = 0; tap < 9; tap++)
            {
                game.Run("press FishermanUI.TapToClaimReward");
            }
            Assert.DoesNotContain("Catch:", game.Show());
            string caught = game.Run("press FishermanUI.TapToClaimReward", "wait 2", "show");
            int paid = int.Parse(Regex.Match(caught, @"Catch: x(\d+)").Groups[1].Value);
            Assert.Contains("coins " + paid + " ", caught);
            // The coins paid match the shown catch, and the even amount from 200 to 400 checks the
            // VIP multiplier. The two-hour timer restarts, reading 01:59:5x.
            Assert.True(paid % 2 == 0 && paid >= 200 && paid <= 400, caught);
            Assert.Contains("NextCatchIn: 01:59:5", caught);

            // Two presses of the Gems button leave Gems secured and Coins blocked, and make Gems
            // the next reward type.
            string secured = game.Run("press FishermanRewardUI.OnButtonClick Gems", "press FishermanRewardUI.OnButtonClick Gems", "show");
            Assert.Contains("secure Gems: secured", secured);
            Assert.Contains("secure Coins: blocked", secured);
            Assert.Equal(GlobalData.RewardsType.Gems, FishermanController.instance.FishermanInfoReward.rewardInfo.rewardType);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ASecuredRewardTypeIsTheNextCatchAndTheTimerRestartsAfterItsClaim()
        {
            // The fisherman is marked used with 5 s left, so the 6 s wait makes the catch ready.
            Session game = Session.AtBatch(8, 600, changeSave: saved =>
            {
                SaveManager.Instance.SaveHasUsedFisherman();
                SaveManager.Instance.SaveFishermanData(new FishermanInfo { remainingTime = 5 });
            });
            ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN);
            game.Run("press FishermanRewardUI.OnButtonClick Gems", "press FishermanRewardUI.OnButtonClick Gems", "wait 6");
            string gems = Catch(game);
            // Only gems are paid, 2 to 4 of them; the coins stay at 0.
            Assert.Matches(@"coins 0  gems [234]\n", gems);
            Assert.Contains("NextCatchIn: 01:59:5", gems);

            // 7200 s away equals the restarted two-hour timer, so the next catch, now with the
            // puzzle piece secured, is ready at once.
            game.Restart(() => PlayerPrefs.SetString("OfflineSince", DateTime.UtcNow.AddSeconds(-7200).Ticks.ToString()));
            ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN);
            game.Run("press FishermanRewardUI.OnButtonClick PuzzlePiece", "press FishermanRewardUI.OnButtonClick PuzzlePiece");
            string piece = Catch(game);
            Assert.Contains("puzzle pieces: 1 pending", piece);
            Assert.Contains("NextCatchIn: 01:59:5", piece);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void TheFishermansDayEndsWithItsFifthCatchAndStartsAgainTheNextDay()
        {
            Session game = Session.AtBatch(8, 600, changeSave: saved =>
            {
                SaveManager.Instance.SaveHasUsedFisherman();
                // Index 4 makes the next catch the fifth of the day, counting from 0.
                SaveManager.Instance.SaveFishermanData(new FishermanInfo { currentRewardIndex = 4 });
            });
            ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN);
            string done = Catch(game);
            Assert.Contains("ComeBackText:  Come back tomorrow for more", done);
            Assert.DoesNotContain("NextCatchIn", done);
            Assert.DoesNotContain("TapText", done);

            // FishermanInfoDate uses local ticks, unlike OfflineSince in UTC. One day back starts
            // a new day at index 0.
            game.Restart(() => PlayerPrefs.SetString("FishermanInfoDate", DateTime.Now.AddDays(-1).Ticks.ToString()));
            string nextDay = ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN);
            Assert.Contains("TapText:  Tap!", nextDay);
            Assert.DoesNotContain("ComeBackText", nextDay);
            Assert.Equal(0, FishermanController.instance.FishermanInfoReward.currentRewardIndex);
        }

        [Fact]
        public void WithFewCoinsAfterBatch15TheChestOpensWithAnAdAndPays()
        {
            // The chest appears at batch 15 but not at 14.
            Session game = Session.AtBatch(14);
            Assert.DoesNotContain("chest to open", game.Run("wait 1", "show"));
            game = Session.AtBatch(15);
            Assert.Contains("chest to open", game.Run("wait 1", "show"));

            // Opening shows one ad, and 1.7 s later the tooltip amount equals the whole coin
            // balance, so the chest paid exactly that.
            string paid = game.Run("press ChestUI.ActivateChest", "wait 1.7", "show");
            Assert.Single(Advertisement.Shown);
            Assert.Matches(@"tooltip ChestTooltip: (\d+)", paid);
            Assert.Contains("coins " + Regex.Match(paid, @"tooltip ChestTooltip: (\d+)").Groups[1].Value + " ", paid);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void TheChestOpensThreeTimesADay()
        {
            Session game = Session.AtBatch(15);
            // After the third opening the chest is gone and three ads were shown.
            game.Run("wait 1", "press ChestUI.ActivateChest", "wait 1", "press ChestUI.ActivateChest", "wait 1");
            Assert.Contains("chest to open", game.Show());
            game.Run("press ChestUI.ActivateChest", "wait 3");
            Assert.DoesNotContain("chest to open", game.Show());
            Assert.Equal(3, Advertisement.Shown.Count);

            // the next day, with few coins again
            game.Restart(() =>
            {
                PlayerPrefs.SetString("ChestInfoDate", DateTime.Now.AddDays(-1).Ticks.ToString());
                // The chest needs few coins, so besides moving ChestInfoDate a day back, the regex
                // zeroes totalCoins inside the saved WorldsData JSON.
                PlayerPrefs.SetString("WorldsData", Regex.Replace(PlayerPrefs.GetString("WorldsData"), @"""totalCoins"":\d+", @"""totalCoins"":0"));
            });
            Assert.Contains("chest to open", game.Run("wait 1", "show"));
        }

        [Fact]
        public void ATappedSeagullStartsThePartyWhoseEndPaysItsCoins()
        {
            Session game = Session.AtBatch(19, 2);
            game.Run("wait 3", "tap ScooterPingu");
            // The seagull is polled for up to 130 simulated seconds after the scooter tap.
            WaitFor(game, "seagull flying", 130);
            int coins = Coins(game.Show());
            game.Run("tap Seagull");
            Assert.Single(Advertisement.Shown);
            string party = game.Show();
            Assert.Contains("party on, penguins dance at speed 3", party);
            Assert.DoesNotContain("seagull flying", party);
            // The drawn reward is kept so that the balance and tooltip after the 30.8 s party can
            // be checked against its amount.
            RewardObject reward = SeagullController.instance.SelectedReward;

            string ended = game.Run("wait 30.8", "show");
            Assert.DoesNotContain("party on", ended);
            Assert.Contains("coins " + (coins + reward.rewardAmount) + " ", ended);
            Assert.Contains("tooltip SeagullTooltip: +" + reward.rewardAmount, ended);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void GoldenFishHideOutsideTheMainRoomAndATapPaysCoinsAndCountsForTheMission()
        {
            // A 300 s mission whose first sub-mission, CollectSparkle, is completed by one golden
            // fish tap.
            Mission mission = new Mission { remainingTime = 300 };
            mission.subMissions.AddRange(new[] { Sub(Type.CollectSparkle, 150), Sub(Type.CollectPenguins, 300), Sub(Type.MergePenguins, 400) });
            Session game = Session.AtBatch(19, 600, changeSave: saved => SaveManager.Instance.SaveCurrentMission(mission));
            // The regex keeps the rest of the golden fish line, since the dot stops at the
            // newline, so the same position can be found again in the main room.
            string fish = Regex.Match(WaitFor(game, "golden fish at", 61), "golden fish at .*").Value;
            Assert.DoesNotContain("golden fish", ToRoom(game, GlobalData.CameraRoomsIndex.FISHERMAN));
            Assert.Contains(fish, ToRoom(game, GlobalData.CameraRoomsIndex.MAIN_GAME));

            string paid = game.Run("tap GoldenFish", "wait 2", "show");
            Assert.DoesNotContain("golden fish", paid);
            // The tap pays 20 to 51 coins, and Counter0 showing Claim! proves it counted for the
            // first sub-mission.
            Assert.InRange(Coins(paid), 20, 51);
            Assert.Contains("Counter0: Claim!", game.Run("press MenuButton.OnButtonClick MissionsUI", "show"));
            Assert.Equal("", game.Errors);
            // their time runs out while the game is away: the open screen shows the new missions
            game.Run("pause");
            // 400 s away is more than the mission's 300 s, so the missions screen left open shows
            // new missions on resume.
            PlayerPrefs.SetString("OfflineSince", DateTime.UtcNow.AddSeconds(-400).Ticks.ToString());
            string renewed = game.Run("resume", "show");
            Assert.Contains("screen MissionsUI", renewed);
            Assert.DoesNotContain("Counter0: Claim!", renewed);
        }

        [Fact]
        public void NoPuzzlePieceIsDrawnWhenNoPuzzleIsLeft()
        {
            // The Session is created so that the controllers used below exist.
            new Session();
            List<RewardObject> rewards = new List<RewardObject>
            {
                new RewardObject { rewardType = GlobalData.RewardsType.PuzzlePiece, probability = 100 },
                new RewardObject { rewardType = GlobalData.RewardsType.Coins, probability = 1 }
            };
            // a new player's only puzzle is the babies' one: its nine pieces are handed out
            for (int piece = 0; piece < 9; piece++)
            {
                PuzzleController.instance.SetRandomPiecePendingByUnlockedCategories();
            }
            // With every piece pending, the puzzle entry of weight 100 is skipped, so all 100
            // draws give the coin entry of weight 1.
            for (int draw = 0; draw < 100; draw++)
            {
                Assert.Equal(GlobalData.RewardsType.Coins, Rewards.GetReward(rewards).rewardType);
            }
        }

        /// <summary>Ten taps pull the catch; its particles pay it</summary>
        static string Catch(Session game)
        {
            game.Run(Enumerable.Repeat("press FishermanUI.TapToClaimReward", 10).ToArray());
            return game.Run("wait 2", "show");
        }

        /// <summary>
        /// The room buttons sit in the menu, so the menu is opened first, and the screen after the
        /// move is returned.
        /// </summary>
        static string ToRoom(Session game, GlobalData.CameraRoomsIndex room)
        {
            return game.Run("press MenuButton.OnButtonClick MenuUI", "press ChangeCameraRoomButton.ChangeRoom " + room, "show");
        }

        /// <summary>
        /// A sub-mission done after one event of its type, paying coins.
        /// </summary>
        static SubMission Sub(Type type, int reward)
        {
            return new SubMission { missionType = type, goalAmount = 1, rewardType = GlobalData.RewardsType.Coins, rewardAmount = reward };
        }

        /// <summary>
        /// Polls once per simulated second and returns the first screen holding the text. After the
        /// given seconds it throws, so the test fails naming the missing text.
        /// </summary>
        static string WaitFor(Session game, string text, int seconds)
        {
            for (int i = 0; i < seconds; i++)
            {
                string screen = game.Show();
                if (screen.Contains(text))
                {
                    return screen;
                }
                game.Run("wait 1");
            }
            throw new Exception("no " + text + " in " + seconds + " s");
        }

        /// <summary>
        /// Reads the first "coins N" on the screen; int.Parse throws if none is found.
        /// </summary>
        static int Coins(string screen)
        {
            return int.Parse(Regex.Match(screen, @"coins (\d+)").Groups[1].Value);
        }
    }
}
