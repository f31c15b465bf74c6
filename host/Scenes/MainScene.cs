/*
 * Builds the park scene in code, one object at a time. Build fills the shared static fields as it
 * goes (World, Hud, RoomUI, ScreensRoot, Screens, Floaties), and each later step parents its
 * objects under them or reads them. So the order of the calls in Build matters: the world comes
 * before its grid, scooter and party, the UI roots before the rooms and timers, the screens before
 * the controllers. Screen adds every menu screen it makes to Screens, and MenuController receives
 * that list as an array at the very end. The public helpers make bases, reminders, screens and
 * menu buttons in the same layout for the partial Build methods.
 */
using System.Collections.Generic;
using Lean.Touch;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
    /// <summary>
    /// Build index 1: the park. The objects are made in an order in which each Awake finds what it reads
    /// (the managers first, the world, the screen's UI, the menu screens, then the menu controller).
    /// The parts of each job's area are in the other files of this class.
    /// </summary>
    public static partial class MainScene
    {
        public const int BuildIndex = 1;
        /// <summary>
        /// One camera position per room number, the same numbers Rooms casts to CameraRoomsIndex:
        /// room 0 at x 0, room 1 thirty units to the right, room 2 thirty to the left.
        /// </summary>
        public static readonly Vector3[] RoomPositions = { new Vector3(0, 0, -10), new Vector3(30, 0, -10), new Vector3(-30, 0, -10) };

        // What the areas share
        public static Transform World;
        /// <summary>
        /// Parent of the room UIs and the upper bar; Build sets it before Rooms and UpperBar, which
        /// both read it.
        /// </summary>
        public static Transform Hud;
        /// <summary>
        /// Parent of every screen made by Screen, so it must be set before the first Screen call.
        /// </summary>
        public static Transform ScreensRoot;
        /// <summary>
        /// The Contents object of each room's UI by room number, not the room object itself, so
        /// what is put here hides with the room; BatchTimers reads slot 0, so Rooms must run first.
        /// </summary>
        public static Transform[] RoomUI = new Transform[3];
        /// <summary>
        /// Every screen made by Screen, in creation order; MenuController gets a copy of it at the
        /// end of Build.
        /// </summary>
        public static List<MenuScreen> Screens;
        /// <summary>
        /// The 15 park bases from Grid in row order; ScreenText reads them to list each floatie and
        /// the current floatie sprite.
        /// </summary>
        public static PinguBase[] Floaties;

        public static void Build()
        {
            // Reset first because Screen adds to this list: it must not be null when the first
            // screen is made, and a second Build starts from none.
            Screens = new List<MenuScreen>();
            Camera();
            Managers();
            // World must exist before Grid, Scooter and Party, which parent their objects under
            // it.
            World = Obj("World").transform;
            Grid();
            Scooter();
            Party();
            // Hud must exist before Rooms and UpperBar; BatchTimers then needs the RoomUI slots
            // that Rooms fills.
            Hud = UI("HomePageUI", null).transform;
            Rooms();
            UpperBar();
            BatchTimers();
            // ScreensRoot comes before CoreScreens and the partial Build methods, whose screens go
            // under it through Screen.
            ScreensRoot = UI("Screens", null).transform;
            CoreScreens();

            // Each job adds its own objects and screens here, after the core screens and before
            // the controllers below that take the screen list.
            BuildCoreLoop();
            BuildStore();
            BuildLuck();
            BuildMenuAndRooms();
            BuildShop();

            // after every object that follows the skin (camera, floaties, background, waves)
            Add<SkinsController>("SkinsController", null);
            // MenuController comes last so that its menuScreens holds every screen added through
            // Screen above; MenuSystem sits on the same object.
            GameObject menu = Obj("MenuController");
            Add<MenuSystem>(menu);
            // ToArray copies the list as it is now, so a screen made after this line is not in
            // menuScreens.
            Add<MenuController>(menu).menuScreens = Screens.ToArray();
        }

        static partial void BuildCoreLoop();
        static partial void BuildStore();
        static partial void BuildLuck();
        static partial void BuildMenuAndRooms();
        static partial void BuildShop();

        static void Camera()
        {
            GameObject go = Obj("Main Camera");
            // The camera starts at room 0's position, the room whose UI Rooms leaves active.
            go.transform.position = RoomPositions[0];
            Add<Camera>(go);
            Set(Add<CameraMovement>(go), "roomPositions", RoomPositions);
            Add<CameraColorSkin>(go);
        }

        /// <summary>The managers, each after the ones its Awake reads</summary>
        static void Managers()
        {
            // first, so that its Start reads the save's version before the other Starts
            Add<GameDataManager>("GameDataManager", null);
            // Unity's scene serialization leaves no [Serializable] field null
            Add<CurrencyManager>("CurrencyManager", null).coinsData = new CoinsData();
            Add<MultiplierController>("MultiplierController", null);
            PingusManager pingus = Add<PingusManager>("PingusManager", null);
            // The array index is the penguin's order: order.ToString("00") pads it to two digits,
            // so order 7 loads Penguins/Penguin07 and the last of the fifty loads Penguin49.
            PenguinSO[] penguins = new PenguinSO[50];
            for (int order = 0; order < penguins.Length; order++)
            {
                penguins[order] = Load<PenguinSO>("Penguins/Penguin" + order.ToString("00"));
            }
            Set(pingus, "penguinsData", penguins);
            Add<BatchController>("BatchController", null).batchData = Load<BatchData>("Batches/BatchData");
            Add<CollectiblesController>("CollectiblesController", null).collectibleSO = Load<CollectibleSO>("Collectibles/Toys");
            PuzzleController puzzles = Add<PuzzleController>("PuzzleController", null);
            puzzles.pinguPuzzleSO = Load<PinguPuzzleSO>("Puzzles/PuzzlesData");
            puzzles.probabilityToFindPieceInPenguins = 20;
            Add<MissionsManager>("MissionsManager", null).missionData = Load<MissionsData>("Missions/MissionsData");
            Add<FishermanController>("FishermanController", null).fishermanData = Load<FishermanData>("Fisherman/FishermanData");
            RouletteManager roulette = Add<RouletteManager>("RouletteManager", null);
            roulette.rouletteData = Load<RouletteData>("Roulette/RouletteData");
            roulette.timeToResetRoulette = 86400;
            roulette.maxAdsAmount = 3;
            Add<ChestController>("ChestController", null).chestData = Load<ChestData>("Chest/ChestData");
            SeagullController seagull = Add<SeagullController>("SeagullController", null);
            seagull.minMaxSecondsToWait = new Vector2(60, 120);
            // coins only: the party's end (SeagullPartyTrigger.DisableParty) pays the reward as coins
            seagull.rewards = new List<RewardObject> { new RewardObject { rewardType = GlobalData.RewardsType.Coins, probability = 100 } };
            seagull.minMaxCoinsRewards = new Vector2(100, 300);
            seagull.minMaxGemRewards = new Vector2(1, 5);
            Add<SparkleManager>("SparkleManager", null).mySparkleData = Load<SparkleData>("Sparkles/SparkleData");
            Add<LanguageController>("LanguageController", null);
            Add<ParticleManager>("ParticleManager", null);
            Add<HyperNetPromo>("HyperNetPromo", null);
            Add<SafeController>("SafeController", null);
            Add<NewPenguinController>("NewPenguinController", null);
            Add<LocalNotificationsController>("LocalNotificationsController", null);
            // These snapshot names are what ScreenText prints on its music line when one of them
            // is current.
            MusicManager music = Add<MusicManager>("MusicManager", null);
            music.MainThemeSnapshot = new AudioMixerSnapshot { name = "MainTheme" };
            music.FishermanThemeSnapshot = new AudioMixerSnapshot { name = "FishermanTheme" };
            music.PartyThemeSnapshot = new AudioMixerSnapshot { name = "PartyTheme" };
            music.ToyRoomThemeSnapshot = new AudioMixerSnapshot { name = "ToyRoomTheme" };
            // after the fisherman, puzzles, missions, roulette, toys and batches it listens to
            Add<ReminderNotificationController>("ReminderNotificationController", null);
        }

        /// <summary>The floaties: 7 bought, 6 that unlock as the grid's worth grows, 2 premium (VIP)</summary>
        static void Grid()
        {
            // The grid's object sits at World's origin, and the floatie positions below are
            // relative to it.
            GameObject grid = Obj("MergeGrid", World, 0, 0);
            Floaties = new PinguBase[15];
            for (int i = 0; i < Floaties.Length; i++)
            {
                // Five floaties per row, two units apart: i % 5 gives the column, so x runs from
                // -4 to 4, and i / 5 gives the row, so y is 0, -2 or -4; Floatie07 lands at x 0, y
                // -2.
                Floaties[i] = Floatie("Floatie" + i.ToString("00"), grid.transform, -4 + 2 * (i % 5), -2 * (i / 5));
                // Bases 13 and 14 take the premium skin; the others cycle through the types by i %
                // 6, so bases 6 and 12 wrap back to type 0 and base 7 gets type 1.
                Add<FloatiSkin>(Floaties[i].gameObject).floatiType = i >= 13 ? FloatiSkin.FloatiType.PremiumFloati : (FloatiSkin.FloatiType)(i % 6);
            }
            MergeGridController controller = Add<MergeGridController>(grid);
            Set(controller, "gridBases", Floaties);
            UnlockableBase[] unlockables = new UnlockableBase[6];
            for (int k = 0; k < unlockables.Length; k++)
            {
                // Bases 7 to 12 unlock in turn, each at twice the last value: 8L << k gives 8, 16,
                // 32, 64, 128 and 256 for k from 0 to 5, computed as a long.
                unlockables[k] = new UnlockableBase { mergeBase = Floaties[7 + k], unlockPenguinValue = 8L << k };
            }
            Set(controller, "unlockables", unlockables);
            // The two premium bases are also in gridBases above, so they belong to the grid like
            // the others.
            Set(controller, "premiumBases", new MergeableBase[] { Floaties[13], Floaties[14] });

            GameObject bin = Obj("RecycleBin", World, 6, -6);
            // The bin's collider goes on MergeTargetLayer, the same layer that Base gives each
            // floatie.
            Collider(bin, 1.5f, 1.5f, MergeTargetLayer);
            RecycleBin recycleBin = Add<RecycleBin>(bin);
            recycleBin.spriteRenderer = Add<SpriteRenderer>(bin);
            recycleBin.defaultSprite = Sprite("RecycleBin");
            recycleBin.targetedSprite = Sprite("RecycleBinOpen");
            // The bin starts out showing its closed sprite; targetedSprite holds the open one.
            recycleBin.spriteRenderer.sprite = recycleBin.defaultSprite;
            recycleBin.myLeanSelectable = Add<LeanSelectable>(bin);
            recycleBin.myToolTip = BootScene.ToolTip(bin.transform, "RecycleTooltip", "DRAG_AND_DROP");
        }

        /// <summary>
        /// Makes one mergeable base of type T: a sprite, a 1.6 by 1.6 collider on the merge layer,
        /// a LeanSelectable and a merge animation, then the T script is added and its sprite,
        /// colors, sale sprite, child anchors and animator are wired to these parts. T is generic
        /// so that any MergeableBase kind shares the layout; Floatie uses it for PinguBase.
        /// </summary>
        public static T Base<T>(string name, Transform parent, float x, float y) where T : MergeableBase
        {
            GameObject go = Obj(name, parent, x, y);
            SpriteRenderer sprite = Add<SpriteRenderer>(go);
            Collider(go, 1.6f, 1.6f, MergeTargetLayer);
            Add<LeanSelectable>(go);
            // the base's merge animation ends in FinishMerge
            Animator animator = Animator(go, Clip("merge", 0.4f, 0.4f, "FinishMerge"));
            T mergeBase = Add<T>(go);
            mergeBase.spriteRenderer = sprite;
            mergeBase.defaultColor = Color.white;
            mergeBase.targetedColor = Color.green;
            mergeBase.buyingColor = Color.white;
            mergeBase.onSaleSprite = Sprite("FloatieOnSale");
            // Three child anchors: the base's own position, and a left and a right merge point 0.4
            // units to either side of its center.
            Set(mergeBase, "localBasePosition", Obj("BasePosition", go.transform).transform);
            Set(mergeBase, "localLeftMergePosition", Obj("LeftMergePosition", go.transform, -0.4f, 0).transform);
            Set(mergeBase, "localRightMergePosition", Obj("RightMergePosition", go.transform, 0.4f, 0).transform);
            Set(mergeBase, "animator", animator);
            return mergeBase;
        }

        static PinguBase Floatie(string name, Transform parent, float x, float y)
        {
            return Base<PinguBase>(name, parent, x, y);
        }

        static void Scooter()
        {
            // The scooter spawns at x -14 and stops at x -4, both on the line y 4, above the
            // grid's top row at y 0; batchObjectOffset is 1.2 units along x.
            MotorScooterController scooter = Add<MotorScooterController>("MotorScooterController", World);
            scooter.motorScooterSpawnPoint = new Vector2(-14, 4);
            scooter.motorScooterEndPoint = new Vector2(-4, 4);
            scooter.batchObjectOffset = new Vector2(1.2f, 0);
        }

        /// <summary>The seagull's party, which the penguins and the coin counter listen to</summary>
        static void Party()
        {
            SeagullPartyTrigger party = Add<SeagullPartyTrigger>("SeagullParty", World);
            party.partyObject = Obj("PartyObject", party.transform);
            Add<Animator>(party.partyObject);
            // The party object is made inactive after its Animator is added, so no party shows
            // when the scene starts.
            party.partyObject.SetActive(false);
        }

        /// <summary>The UI of each camera room, shown while the camera is in that room</summary>
        static void Rooms()
        {
            string[] names = { "MainRoomUI", "FishermanRoomUI", "ToyRoomUI" };
            for (int room = 0; room < 3; room++)
            {
                GameObject go = UI(names[room], Hud);
                // The third argument makes only room 0's contents active, which matches
                // activeByDefault below and the camera's start in room 0.
                GameObject contents = UI("Contents", go.transform, room == 0);
                CameraRoomUI roomUI = Add<CameraRoomUI>(go);
                // The loop's room number doubles as the CameraRoomsIndex, so the names array must
                // stay in the enum's order.
                roomUI.cameraRoomItBelongs = (GlobalData.CameraRoomsIndex)room;
                roomUI.uiContents = contents;
                roomUI.activeByDefault = room == 0;
                RoomUI[room] = contents.transform;
            }
        }

        static void UpperBar()
        {
            GameObject bar = UI("UpperBar", Hud);
            CurrencyUI currency = Add<CurrencyUI>(bar);
            // Both counters start as "0"; ScreenText.Render prints these two texts on its coins
            // and gems line.
            currency.coinsText = Text("CoinsText", bar.transform, "0");
            currency.gemsText = Text("GemsText", bar.transform, "0");
            currency.seagullTooltip = BootScene.ToolTip(bar.transform, "SeagullTooltip");
        }

        /// <summary>The batch's countdown with its accelerate button, and the button that takes a second off</summary>
        static void BatchTimers()
        {
            // Both timers go into the main room's contents, so they hide while the camera is in
            // another room.
            Transform main = RoomUI[0];
            GameObject timerObject = UI("BatchTimer", main);
            BatchTimer timer = Add<BatchTimer>(timerObject);
            timer.timerHolder = UI("TimerHolder", timerObject.transform);
            timer.timerText = Text("TimerText", timer.timerHolder.transform);
            // The button calls ShowAcceleratorPopUp on the timer, named with nameof so that a
            // rename of the method is caught at compile time.
            timer.accelerateButton = Button("AccelerateButton", timer.timerHolder.transform, timer, nameof(BatchTimer.ShowAcceleratorPopUp));
            timer.accelerateButtonImage = Image("AccelerateImage", timer.accelerateButton.transform).gameObject;
            // The out clip is 0.3 long and fires OnEndAnimationFinish at 0.3, its end, the same
            // way Base's merge clip ends in FinishMerge.
            timer.batchAnimator = Animator(timerObject, Clip("Start_BatchTimer", 0.3f), Clip("Out_BatchTimer", 0.3f, 0.3f, "OnEndAnimationFinish"));
            timer.timerAnimator = Animator(timer.timerHolder, Clip("OnClick_TimeFrame", 0.2f));
            // The hand starts hidden; Render lists active objects whose names end in "Hand", so
            // AccelerateHand and TapHand show up there only once they are turned on.
            timer.tutorialHand = UI("AccelerateHand", timer.accelerateButton.transform, false);
            timer.accelerateReminder = Reminder(timer.accelerateButton.transform, ReminderNotificationType.AccelerateBatchNotification);

            GameObject reduceObject = UI("ReduceTimer", main);
            ReduceBatchTimer reduce = Add<ReduceBatchTimer>(reduceObject);
            Button reduceButton = Button("ReduceTimerButton", reduceObject.transform, reduce, nameof(ReduceBatchTimer.ReduceTimer));
            reduce.reduceBatchTimerButton = reduceButton.gameObject;
            reduce.reduceTimerAnimator = Animator(reduceObject, Clip("Start_Accelerate", 0.3f), Clip("OnClick", 0.1f), Clip("Out_Accelerate", 0.3f, 0.3f, "OnEndAnimationFinished"));
            reduce.handTutorial = UI("TapHand", reduceButton.transform, false);
            reduce.cameraRoomItBelongs = GlobalData.CameraRoomsIndex.MAIN_GAME;
            reduce.myButtonImage = reduceButton.image;
            reduce.secondaryButtonImage = Image("SecondaryImage", reduceButton.transform);
            reduce.normalSpriteButton = Sprite("ReduceTimerButton");
            reduce.premiumSpritebutton = Sprite("ReduceTimerButtonPremium");
        }

        /// <summary>
        /// Makes a reminder icon under parent, named after its type, so AccelerateBatchNotification
        /// gives AccelerateBatchNotificationReminder. trigger, when given, is the menu screen tied
        /// to it. ScreenText lists the types of the reminders whose Icon child is active.
        /// </summary>
        public static UIReminderIconController Reminder(Transform parent, ReminderNotificationType type, MenuScreen trigger = null)
        {
            GameObject go = UI(type + "Reminder", parent);
            UIReminderIconController reminder = Add<UIReminderIconController>(go);
            reminder.notificationType = type;
            reminder.notificationIcon = UI("Icon", go.transform);
            reminder.menuScreenTrigger = trigger;
            return reminder;
        }

        /// <summary>A menu screen: its canvas, canvas group and script, in the screens' canvas</summary>
        public static T Screen<T>(string name) where T : MenuScreen
        {
            GameObject go = UI(name, ScreensRoot);
            Add<Canvas>(go);
            Add<CanvasGroup>(go);
            T screen = Add<T>(go);
            // Registering the screen here is what puts it into MenuController.menuScreens, which
            // ScreenText walks to list the open screens.
            Screens.Add(screen);
            return screen;
        }

        /// <summary>A button that goes back to the previous screen</summary>
        public static Button BackButton(Transform parent, string name = "BackButton")
        {
            GameObject go = UI(name, parent);
            // global:: is needed because this class's own BackButton method would otherwise hide
            // the BackButton type; MenuButton below has the same clash.
            return Button("Button", go.transform, Add<BackButton>(go), nameof(global::BackButton.OnClickButton));
        }

        /// <summary>A button that opens a menu screen</summary>
        public static Button MenuButton(Transform parent, string name, MenuScreenId screen)
        {
            GameObject go = UI(name, parent);
            MenuButton menuButton = Add<MenuButton>(go);
            menuButton.menuId = screen;
            // The label carries the screen id, so each menu button's click target can be told
            // apart.
            return Button("Button", go.transform, menuButton, nameof(global::MenuButton.OnButtonClick), label: "MenuButton.OnButtonClick " + screen);
        }

        /// <summary>The screens of the merge loop: selling, the new floatie, the new penguin, accelerating the batch</summary>
        static void CoreScreens()
        {
            TrashcanPopup trashcan = Screen<TrashcanPopup>("TrashcanPopupUI");
            Set(trashcan, "penguinSellCoinText", Text("SellCoinText", trashcan.transform));
            Text("Title", trashcan.transform, "SELL_PENGUIN");
            Button("ConfirmButton", trashcan.transform, trashcan, nameof(TrashcanPopup.Confirm));
            Button("CancelButton", trashcan.transform, trashcan, nameof(TrashcanPopup.Cancel));
            // The bin is found by its name under World, so Grid must have made RecycleBin before
            // this runs; the bin gets this popup as its confirmDeletePopup.
            World.Find("RecycleBin").GetComponent<RecycleBin>().confirmDeletePopup = trashcan;

            NewFloatieUI newFloatie = Screen<NewFloatieUI>("NewFloatieUI");
            Set(newFloatie, "flotiImage", Image("FloatieImage", newFloatie.transform));
            // The OK button only plays the out clip; OnOkButtonClick runs when that clip ends at
            // 0.3.
            newFloatie.newFlotiAnimator = Animator(newFloatie.gameObject, Clip("restart", 0.5f), Clip("Out_NewFloti", 0.3f, 0.3f, "OnOkButtonClick"));
            Text("Title", newFloatie.transform, "NEW_FLOATIE");
            Button("OkButton", newFloatie.transform, newFloatie, nameof(NewFloatieUI.PlayOutAnimation));

            AcceleratorPopUp accelerator = Screen<AcceleratorPopUp>("AcceleratorUI");
            accelerator.priceText = Text("PriceText", accelerator.transform);
            accelerator.remainingTimeText = Text("RemainingTimeText", accelerator.transform);
            accelerator.remainingAdsCounter = Text("RemainingAdsText", accelerator.transform);
            accelerator.adButton = Button("AdButton", accelerator.transform, accelerator, nameof(AcceleratorPopUp.TryToAccelerateWithAd));
            Text("AdButtonText", accelerator.adButton.transform, "ACCELERATE");
            accelerator.gemButton = Button("GemButton", accelerator.transform, accelerator, nameof(AcceleratorPopUp.AccelerateBatchWithGems));
            Text("GemButtonText", accelerator.gemButton.transform, "ACCELERATE");
            accelerator.normalTextColor = Color.white;
            accelerator.normalAdButton = Sprite("AdButton");
            accelerator.normalGemButton = Sprite("GemButton");
            Button("CloseButton", accelerator.transform, accelerator, nameof(AcceleratorPopUp.CloseAcceleratorPopUp));
        }
    }
}
