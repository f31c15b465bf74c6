/*
 * Builds the main scene's luck features in BuildLuck's order: the missions and discovery screens,
 * the roulette, the fisherman's object and panel, the chest, the seagull with its path and the
 * golden fish's spots. Screens come from Screen<T> and are wired by setting their public fields,
 * or named members through Set; each button names the method it calls, and where several share one
 * method the label adds an index or reward type so the press command can pick one. Missions and
 * roulette also get a menu button in RoomUI[0] with a reminder and a tutorial activation.
 */
using System.Collections.Generic;
using Lean.Touch;
using Roulette;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;
using Row = Google2u.Game.rowIds;

namespace Host
{
    /// <summary>
    /// Missions with their discovery screen, the roulette, the fisherman's room, the chest, the seagull and
    /// the golden fish's spots
    /// </summary>
    public static partial class MainScene
    {
        static partial void BuildLuck()
        {
            Missions();
            Discovery();
            RouletteScreen();
            Fisherman();
            Chest();
            Seagull();
            Sparkles();
        }

        static void Missions()
        {
            MissionsUI screen = Screen<MissionsUI>("MissionsUI");
            Transform t = screen.transform;
            // Title text is taken from the localization row DAILY_MISSIONS, like the other
            // screens' titles here.
            Localized("Title", t, Row.DAILY_MISSIONS);
            screen.remainingTimeText = Text("RemainingTimeText", t);
            screen.subMissionsCounterText = Text("SubMissionsCounterText", t);
            screen.rewardImage = Image("RewardImage", t);
            screen.rewardAmountText = Text("RewardAmountText", t);
            // The screen holds the claim button's object, beside a separate DisabledClaimButton
            // object.
            screen.claimRewardButton = Button("ClaimRewardButton", t, screen, nameof(MissionsUI.ClaimReward)).gameObject;
            screen.disabledClaimButton = UI("DisabledClaimButton", t);
            screen.coinSprite = Sprite("Coin");
            screen.gemSprite = Sprite("Gem");
            screen.puzzleSprite = Sprite("PuzzlePiece");
            screen.subMissionsUI = new List<SubMissionsUI>();
            // Three sub-missions, indices 0 to 2; each index goes into that sub-mission's labels,
            // names and reminder.
            for (int i = 0; i < 3; i++)
            {
                screen.subMissionsUI.Add(SubMissionUI(t, i));
            }
            BackButton(t);

            // The room's menu button opens MissionsUI; its reminder watches
            // PendingMissionsNotification with checkUpdate on, and Activation ties the button to
            // the ActivateMissions tutorial condition.
            Button button = MenuButton(RoomUI[0], "MissionsButton", MenuScreenId.MissionsUI);
            Reminder(button.transform, ReminderNotificationType.PendingMissionsNotification, screen).checkUpdate = true;
            Activation(button, TutorialCondition.ActivateMissions);
        }

        static SubMissionsUI SubMissionUI(Transform parent, int index)
        {
            GameObject go = UI("SubMission" + index, parent);
            SubMissionsUI sub = Add<SubMissionsUI>(go);
            sub.descriptionText = Text("Description" + index, go.transform);
            sub.counterText = Text("Counter" + index, go.transform);
            sub.rewardImage = Image("RewardImage", go.transform);
            sub.rewardAmountText = Text("Reward" + index, go.transform);
            // All three sub-missions call ClaimReward, so the label adds the index: press
            // SubMissionsUI.ClaimReward 1 claims the one with index 1.
            sub.claimButton = Button("ClaimButton", go.transform, sub, nameof(SubMissionsUI.ClaimReward), label: "SubMissionsUI.ClaimReward " + index);
            sub.claimBar = Add<Button>(UI("ClaimBar", go.transform));
            // The claim bar is a bare Button whose image is assigned here by hand.
            sub.claimBar.image = Add<Image>(sub.claimBar.gameObject);
            sub.missionImage = Image("MissionImage", go.transform);
            sub.missionImageOverlay = Image("MissionImageOverlay", go.transform);
            // Each string names both a SubMissionsUI member and the sprite Set puts in it, so one
            // more sprite needs only its name in this list.
            string[] sprites = { "inProgessButtonSprite", "inProgessButtonSprite2", "claimButtonSprite", "claimButtonSprite2", "completedButtonSprite",
                "completedButtonSprite2", "checkmarkImage", "collectPenguinMissionSprite", "mergePenguinsMissionSprite", "collectBatchMissionSprite",
                "collectFishermanMissionSprite", "collectSparkleMissionSprite", "accelerateBatchMissionSprite", "collectPuzzleMissionSprite", "collectToyMissionSprite" };
            foreach (string sprite in sprites)
            {
                Set(sub, sprite, Sprite(sprite));
            }
            // The claim reminder has the same index as the claim button's label.
            MissionUIReminderIconController reminder = Add<MissionUIReminderIconController>(UI("ClaimReminder", go.transform));
            reminder.submissionIndex = index;
            reminder.notificationIcon = UI("Icon", reminder.transform);
            return sub;
        }

        /// <summary>The main mission's reward: shown, then given when the screen's out animation ends, doubled by an ad</summary>
        static void Discovery()
        {
            Add<DiscoveryController>("DiscoveryController", null);
            DiscoveryUI screen = Screen<DiscoveryUI>("DiscoveryUI");
            Transform t = screen.transform;
            Localized("Title", t, Row.YOU_FOUND);
            screen.rewardImage = Image("RewardImage", t);
            screen.discoveryTypeImage = Image("DiscoveryTypeImage", t);
            screen.rewardAmountText = Text("RewardAmountText", t);
            // Two ways out: DuplicateButton calls TryDuplicateReward, while ClaimButton calls
            // GiveReward.
            screen.duplicateButton = Button("DuplicateButton", t, screen, nameof(DiscoveryUI.TryDuplicateReward)).gameObject;
            Button("ClaimButton", t, screen, nameof(DiscoveryUI.GiveReward));
            // Out keys CloseDiscoveryUI at its end, 0.3 s.
            screen.discoveryAnimator = Animator(screen.gameObject, Clip("out", 0.3f, 0.3f, nameof(DiscoveryUI.CloseDiscoveryUI)));
            screen.coinSprite = Sprite("Coin");
            screen.gemSprite = Sprite("Gem");
            screen.puzzlePieceSprite = Sprite("PuzzlePiece");
            screen.collectibleSprite = Sprite("Toy");
            screen.bottleSprite = Sprite("Bottle");
            screen.missionSprite = Sprite("Mission");
        }

        static void RouletteScreen()
        {
            RouletteUI screen = Screen<RouletteUI>("RouletteUI");
            Transform t = screen.transform;
            // Five loops at 0.5 s each: if a spin lasts loops times timePerLoop, that is 2.5 s,
            // longer than the 1 s Settle after a press, so a wait command would be needed before
            // the result.
            screen.rouletteLoops = 5;
            screen.timePerLoop = 0.5f;
            Localized("Title", t, Row.ROULETTE);
            screen.spinObject = UI("Wheel", t);
            screen.spinButton = Button("SpinButton", t, screen, nameof(RouletteUI.SpinNormalRoulette));
            screen.spinButtonText = Text("SpinButtonText", screen.spinButton.transform);
            screen.adSpinButton = Button("AdSpinButton", t, screen, nameof(RouletteUI.SpinRouletteWithAD));
            screen.remainigAdsText = Text("RemainingAdsText", screen.adSpinButton.transform);
            // The reward container starts inactive; its image and amount text are its children.
            screen.rewardContainerObject = UI("RewardContainer", t, false);
            screen.rewardImage = Image("RewardImage", screen.rewardContainerObject.transform);
            screen.rewardAmountText = Text("RewardAmountText", screen.rewardContainerObject.transform);
            // closeButton is the back button's parent object, not the Button itself.
            screen.closeButton = BackButton(t, "CloseButton").transform.parent.gameObject;
            screen.normalSpinButton = Sprite("SpinButton");
            screen.disabbledSpinButton = Sprite("SpinButtonDisabled");
            screen.normalADButton = Sprite("AdSpinButton");
            screen.coinsSprite = Sprite("Coin");
            screen.gemsSprite = Sprite("Gem");
            screen.puzzleSprite = Sprite("PuzzlePiece");

            // Same pattern as missions: menu button, RouletteNotification reminder with
            // checkUpdate, ActivateRoulette condition.
            Button button = MenuButton(RoomUI[0], "RouletteButton", MenuScreenId.RouletteUI);
            Reminder(button.transform, ReminderNotificationType.RouletteNotification, screen).checkUpdate = true;
            Activation(button, TutorialCondition.ActivateRoulette);
        }

        /// <summary>
        /// The fisherman (always there, so that it hears the room change) and his room's UI: the start, the timer,
        /// the catch to tap, the day's chain of five catches and the buttons that secure a reward type
        /// </summary>
        static void Fisherman()
        {
            // The fisherman's object goes under the parent of RoomUI[1], outside that UI, and his
            // roomUI is the CameraRoomUI found on that same parent.
            Transform room = RoomUI[1].parent;
            GameObject go = UI("Fisherman", room);
            FishermanUI fisherman = Add<FishermanUI>(go);
            fisherman.roomUI = room.GetComponent<CameraRoomUI>();
            // the host's taps come a second apart
            fisherman.secondsToResetTaps = 2f;
            UI("FishermanObject", go.transform);
            // Of the four clips only pullfishout keys a call, OnPullOutAnimationFinish at its end,
            // 1 s.
            fisherman.fishermanAnimator = Animator(go, Clip("startidle", 1f), Clip("idle", 1f), Clip("pullfish", 1f),
                Clip("pullfishout", 1f, 1f, nameof(FishermanUI.OnPullOutAnimationFinish)));

            GameObject panel = UI("FishermanPanel", RoomUI[1]);
            Transform p = panel.transform;
            fisherman.uiAnimator = Animator(panel, Clip("Popup_startfishing", 0.5f), Clip("tap", 0.5f), Clip("waitingtime", 0.5f));
            fisherman.startFishingFrame = UI("StartFishingFrame", p, false);
            Localized("StartFishingText", fisherman.startFishingFrame.transform, Row.FISH);
            // StartFishingButton calls StartFishingAction and carries the hand of the
            // FishermanTutorial condition.
            Hand(Button("StartFishingButton", fisherman.startFishingFrame.transform, fisherman, nameof(FishermanUI.StartFishingAction)).transform, "StartFishingHand", TutorialCondition.FishermanTutorial);
            fisherman.timerObject = UI("Timer", p);
            fisherman.fishermanRemainingTimeText = Text("NextCatchIn", fisherman.timerObject.transform);
            // The tap button calls TapToClaimReward and is inactive at start, as is the come-back
            // text.
            fisherman.claimButton = Button("TapButton", p, fisherman, nameof(FishermanUI.TapToClaimReward)).gameObject;
            Localized("TapText", fisherman.claimButton.transform, Row.TAP);
            fisherman.claimButton.SetActive(false);
            fisherman.comeBackText = Localized("ComeBackText", p, Row.COME_BACK_TOMORROW_FOR_MORE).gameObject;
            fisherman.comeBackText.SetActive(false);
            fisherman.rewardImage = Image("CatchImage", p);
            fisherman.rewardAmountText = Text("Catch", p);
            fisherman.anchorObject = UI("Anchor", p);
            fisherman.coinSprite = Sprite("Coins");
            fisherman.gemSprite = Sprite("Gems");

            // Three parallel arrays of five: index i holds the day's i-th catch row, its completed
            // mark (inactive at first) and the spot for the timer.
            GameObject[] chain = new GameObject[5];
            GameObject[] completed = new GameObject[5];
            Transform[] timerPositions = new Transform[5];
            for (int i = 0; i < chain.Length; i++)
            {
                chain[i] = UI("TodaysCatch" + i, p);
                Image("RewardIcon", chain[i].transform);
                completed[i] = Image("CompletedImage", chain[i].transform).gameObject;
                completed[i].SetActive(false);
                timerPositions[i] = UI("TimerPosition", chain[i].transform).transform;
            }
            fisherman.dailyRewardListImages = chain;
            fisherman.completedRewardImages = completed;
            fisherman.timerPositions = timerPositions;

            // One secure button per reward type, four in all; each loads Secure plus the type and
            // the same with Asking, e.g. SecureGems and SecureGemsAsking.
            foreach (GlobalData.RewardsType type in new[] { GlobalData.RewardsType.Coins, GlobalData.RewardsType.Gems, GlobalData.RewardsType.PuzzlePiece, GlobalData.RewardsType.Collectible })
            {
                Button button = Add<Button>(UI("Secure" + type, p));
                // The button's image is also kept as rewardButtonImage; Press refuses any button
                // whose image is disabled.
                button.image = Add<Image>(button.gameObject);
                FishermanRewardUI reward = Add<FishermanRewardUI>(button.gameObject);
                reward.rewardType = type;
                reward.rewardButtonImage = button.image;
                reward.originalSprite = Sprite("Secure" + type);
                reward.askingSprite = Sprite("Secure" + type + "Asking");
                reward.askingPriceText = Text("Price", button.transform, "GEMS").gameObject;
                reward.gemImage = Image("GemImage", button.transform).gameObject;
                // Four buttons share OnButtonClick, so the label adds the type: press
                // FishermanRewardUI.OnButtonClick Gems.
                OnClick(button, reward, nameof(FishermanRewardUI.OnButtonClick), label: "FishermanRewardUI.OnButtonClick " + type);
            }
        }

        static void Chest()
        {
            // The chest sits under RoomUI[0]; chestObject is the button's object, which calls
            // ActivateChest, and the tooltip is built with empty text.
            GameObject go = UI("Chest", RoomUI[0]);
            ChestUI chest = Add<ChestUI>(go);
            chest.chestObject = Button("ChestButton", go.transform, chest, nameof(ChestUI.ActivateChest)).gameObject;
            chest.tooltipObject = BootScene.ToolTip(go.transform, "ChestTooltip");
        }

        /// <summary>The seagull flies over the main room along its path; it is tapped where it flies</summary>
        static void Seagull()
        {
            Transform path = Obj("SeagullPath", World).transform;
            // The bird starts at (-14, 6), the path's first point, so its flight begins where it
            // already stands.
            GameObject bird = Obj("Seagull", World, -14, 6);
            Add<SpriteRenderer>(bird);
            // A 1.2 by 1 collider on the touch layer; tap Seagull aims at the bird's position at
            // that moment, so it hits wherever the bird is.
            Collider(bird, 1.2f, 1f, TouchLayer);
            SeagullBehaviour seagull = Add<SeagullBehaviour>(bird);
            seagull.mySelectable = Add<LeanSelectable>(bird);
            seagull.seagullObject = bird;
            // Three points, (-14, 6), (0, 7) and (14, 6): a shallow rise and fall across the room
            // from left to right.
            seagull._pathTransform = new[]
            {
                Obj("PathStart", path, -14, 6).transform, Obj("PathMiddle", path, 0, 7).transform, Obj("PathEnd", path, 14, 6).transform
            };
        }

        /// <summary>The spots of the main room where golden fish may appear, away from the floaties, the bin and the scooter</summary>
        static void Sparkles()
        {
            SparklePositions positions = Add<SparklePositions>("SparklePositions", World);
            // Five spots; availablePositions must already be a list here, since the loop adds to
            // it without making one.
            Vector2[] spots = { new Vector2(-7, -1), new Vector2(7, -1), new Vector2(-7, -5), new Vector2(7, -3), new Vector2(0, 2.5f) };
            for (int i = 0; i < spots.Length; i++)
            {
                // Each spot is a child of SparklePositions named SparkleSpot0 to SparkleSpot4, at
                // the matching pair above.
                positions.availablePositions.Add(Obj("SparkleSpot" + i, positions.transform, spots[i].x, spots[i].y).transform);
            }
        }
    }
}
