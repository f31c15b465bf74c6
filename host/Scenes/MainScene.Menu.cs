/*
 * Builds the main scene's background, the HUD's menu button, the menu and the screens it opens,
 * the floating buttons, the upgrades and the multiplier calls as GameObjects with their
 * components. Buttons are wired to a target's method named by string or to a lambda.
 * BuildMenuAndRooms runs the steps in order: the background and waves go under World, the menu
 * button under Hud, then Menu, Safe, Settings, the credits and no-connection screens, Floating,
 * the room UIs' hiding, Upgrades and the multipliers. Small helpers (Localized, Sound, Activation,
 * HideOnPopUp, Call) attach the same component sets wherever a text or button needs them, and
 * RoomButton and Closers are reused by several screens.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static Host.Kit;
using Row = Google2u.Game.rowIds;
using Room = GlobalData.CameraRoomsIndex;

namespace Host
{
    /// <summary>
    /// The menu and the screens it opens (safe, settings, credits, no connection), the rooms' buttons, the reminders
    /// and floating buttons, the skin's background and waves, the upgrades and the multipliers
    /// </summary>
    public static partial class MainScene
    {
        static partial void BuildMenuAndRooms()
        {
            // The background holds BackgroundSkin and two inactive children, one named for each of
            // the two skins that the settings' skin calls switch between.
            GameObject background = Obj("Background", World);
            Add<BackgroundSkin>(background);
            Obj("Background_DEFAULT", background.transform).SetActive(false);
            Obj("Background_ICEBERG", background.transform).SetActive(false);
            // Two particle objects, each with its own WavesSkin type: one for the border, one for
            // the normal waves.
            Waves("Border", WavesSkin.ParticleType.Border);
            Waves("Waves", WavesSkin.ParticleType.NormalWaves);

            // the menu button's label is localized before the settings read the language
            Button menuButton = MenuButton(Hud, "MenuButton", MenuScreenId.MenuUI);
            Localized("Label", menuButton.transform, Row.MENU);
            Sound(menuButton);
            // Unlike the menu's own reminders, this one gets no menu argument and is the only one
            // here with checkUpdate set; it gathers every menu notification.
            Reminder(menuButton.transform, ReminderNotificationType.AllMenuNotification).checkUpdate = true;
            Activation(menuButton, TutorialCondition.ActivateMenuButton);
            Hand(menuButton.transform, "OpenMenuHand", TutorialCondition.OpenMenuTutorial);

            // BuildShop finds MENUPopup by name to add the VIP button under it, so that lookup
            // relies on Menu having made it.
            Menu();
            Safe();
            Settings();
            CreditsUI credits = Screen<CreditsUI>("CreditsUI");
            Localized("Title", credits.transform, Row.CREDITS);
            // Two credit pages, indexed 1 and 2; each page's object gets a PageButton whose image,
            // index text and index are set by field name.
            for (int page = 1; page <= 2; page++)
            {
                GameObject go = UI("Page" + page, credits.transform);
                PageButton pageButton = Add<PageButton>(go);
                Set(pageButton, "pageIndex", page);
                Set(pageButton, "buttonImage", Add<Image>(go));
                Set(pageButton, "pageIndexText", Text("PageIndex", go.transform, page.ToString()));
                // Every page's button is named "Button", so the label carries the page number to
                // tell them apart, e.g. "PageButton.OnButtonClick 2".
                Sound(Button("Button", go.transform, pageButton, nameof(PageButton.OnButtonClick), label: "PageButton.OnButtonClick " + page));
            }
            Closers(credits.transform);
            NoConnectionUI noConnection = Screen<NoConnectionUI>("NoConnectionUI");
            Localized("Title", noConnection.transform, Row.NO_CONNECTION);
            Localized("Text", noConnection.transform, Row.CHECK_YOUR_INTERNET_CONNECT);
            Closers(noConnection.transform);

            Floating();
            // Index i is cast to the Room enum value i, so RoomUI must be ordered as the enum's
            // first three values; each room UI's parent is hidden while a pop-up is shown for its
            // room.
            for (int room = 0; room < 3; room++)
            {
                HideOnPopUp(RoomUI[room].parent.gameObject, (Room)room);
            }
            Upgrades();
            // The VIP multiplier's add (0.5), reduce (0.2) and remove calls take arguments, so
            // each becomes a Call button under the first room's UI instead of a method wired by
            // name.
            Transform boosts = UI("Multipliers", RoomUI[0]).transform;
            Call(boosts, "MultiplierController.AddMultiplier VIP", () => MultiplierController.instance.AddMultiplier("VIP", 0.5f));
            Call(boosts, "MultiplierController.ReduceMultiplier VIP", () => MultiplierController.instance.ReduceMultiplier("VIP", 0.2f));
            Call(boosts, "MultiplierController.RemoveMultiplier VIP", () => MultiplierController.instance.RemoveMultiplier("VIP"));
        }

        /// <summary>
        /// A particle object under World whose WavesSkin is told which of the two particle types it
        /// drives.
        /// </summary>
        static void Waves(string name, WavesSkin.ParticleType type)
        {
            GameObject go = Obj(name, World);
            Add<ParticleSystem>(go);
            Add<WavesSkin>(go).particleType = type;
        }

        /// <summary>The menu: the room's background, the version (fifteen quick taps on it delete the save), the rooms and the other screens</summary>
        static void Menu()
        {
            // The three room backgrounds are stored on the popup, one per room, so the popup can
            // show the one that matches the current room.
            MENUPopup menu = Screen<MENUPopup>("MENUPopup");
            Transform t = menu.transform;
            menu.parkBackground = Image("ParkBackground", t).gameObject;
            menu.fishermanBackground = Image("FishermanBackground", t).gameObject;
            menu.toyRoomBackground = Image("ToyRoomBackground", t).gameObject;
            Localized("Title", t, Row.MENU);
            menu.versionText = Text("VersionText", t);
            // The delete-save button is a child of the version text, so the taps that count land
            // on the version.
            Button("DeleteSaveButton", menu.versionText.transform, menu, nameof(MENUPopup.OnClickDeleteSavegame));

            // Each RoomButton wires its room change, the menu's closing, its label and its
            // reminder; the fisherman's and toy room's buttons also get a tutorial hand or
            // activation.
            RoomButton(menu, "ParkButton", Room.MAIN_GAME, Row.PARK, ReminderNotificationType.BatchArrived);
            Hand(RoomButton(menu, "FishermanButton", Room.FISHERMAN, Row.FISH, ReminderNotificationType.FishermanNotification).transform, "EnterFishermanHand", TutorialCondition.EnterFishermanTutorial);
            Activation(RoomButton(menu, "ToyRoomButton", Room.TOY_ROOM, Row.TOYS, ReminderNotificationType.PendingToyNotification), TutorialCondition.ActivateToysButton);
            // The visitors book opens the Pingudex screen; its reminder is for pending puzzles.
            Button visitorsBook = MenuButton(t, "VisitorsBookButton", MenuScreenId.PingudexUI);
            Localized("Label", visitorsBook.transform, Row.VISITORS_BOOK);
            Reminder(visitorsBook.transform, ReminderNotificationType.PendingPuzzleNotification, menu);
            Activation(visitorsBook, TutorialCondition.ActivateVisitorsBookButton);
            Hand(visitorsBook.transform, "VisitorsBookHand", TutorialCondition.OpenVisitorsBookTutorial);

            Localized("Label", MenuButton(t, "SettingsButton", MenuScreenId.SettingsUI).transform, Row.SETTINGS);
            Localized("Label", MenuButton(t, "CreditsButton", MenuScreenId.Credits).transform, Row.CREDITS);
            Localized("Label", MenuButton(t, "SafeButton", MenuScreenId.SafeUI).transform, Row.SECRET_CODES);
            // The no-connection button alone gets no label.
            MenuButton(t, "NoConnectionButton", MenuScreenId.NoConnectionUI);
            Localized("Label", Button("ShareButton", t, menu, nameof(MENUPopup.TakeScreenshotInGame)).transform, Row.SHARE);
            Sound(Button("CloseButton", t, menu, nameof(MENUPopup.CloseMENUPopUp)));
        }

        /// <summary>A button of the menu that closes it and takes the camera to a room; its reminder tells what waits there</summary>
        static Button RoomButton(MENUPopup menu, string name, Room room, Row row, ReminderNotificationType reminder)
        {
            // The ChangeCameraRoomButton sits on the wrapper object and the button is its child
            // named "Button", so the label adds the room to keep the three apart.
            GameObject go = UI(name, menu.transform);
            ChangeCameraRoomButton change = Add<ChangeCameraRoomButton>(go);
            change.roomToChange = room;
            // the room changes before the menu closes, so that what the closing evaluates sees the new room
            Button button = Button("Button", go.transform, change, nameof(ChangeCameraRoomButton.ChangeRoom), label: "ChangeCameraRoomButton.ChangeRoom " + room);
            button.onClick.AddListener(menu.CloseMENUPopUp);
            Localized("Label", button.transform, row);
            // The reminder is given the menu, as the visitors book's is.
            Reminder(button.transform, reminder, menu);
            return button;
        }

        /// <summary>The secret codes: the basement's keys or a promo code, and the links where codes are given</summary>
        static void Safe()
        {
            // The input field goes into the screen's "field" by name; OK calls TryReward, which
            // reads it.
            SafeUI safe = Screen<SafeUI>("SafeUI");
            Transform t = safe.transform;
            Localized("Title", t, Row.SECRET_CODES);
            Localized("Question", t, Row.HAVE_YOU_GUESSED);
            Set(safe, "field", Add<InputField>(UI("SafeField", t)));
            Localized("Label", Button("OkButton", t, safe, nameof(SafeUI.TryReward)).transform, Row.OK);
            Localized("FindSome", t, Row.FIND_SOME_THROUGH_OUR);
            // Each site gets an OpenURLButton whose url is the base plus the site's name, and a
            // child button that calls OpenURL.
            foreach (string site in new[] { "facebook", "instagram" })
            {
                OpenURLButton link = Add<OpenURLButton>(UI(site, t));
                link.url = "https://pingopark.example/" + site;
                Button("Button", link.transform, link, nameof(OpenURLButton.OpenURL), label: "OpenURLButton.OpenURL " + site);
            }
            Closers(t);
        }

        /// <summary>Music and sound, the language list, the skins</summary>
        static void Settings()
        {
            SettingsUI settings = Screen<SettingsUI>("SettingsUI");
            Transform t = settings.transform;
            Localized("Title", t, Row.SETTINGS);
            // The on and off sprites are shared by the music and FX buttons, which show whether
            // each is enabled.
            settings.enabledButtonSprite = Sprite("ButtonOn");
            settings.disabledButtonSprite = Sprite("ButtonOff");
            settings.musicButton = Button("MusicButton", t, settings, nameof(SettingsUI.ToggleMusic));
            Localized("Label", settings.musicButton.transform, Row.MUSIC);
            settings.fxButton = Button("FxButton", t, settings, nameof(SettingsUI.ToggleFX));
            Localized("Label", settings.fxButton.transform, Row.FX);

            Localized("Languages", t, Row.LANGUAGES);
            GameObject go = UI("LanguageDropdown", t);
            DropdownSelector dropdown = Add<DropdownSelector>(go);
            // The dropdown's own button toggles the list open and closed and holds the text
            // showing the current language.
            settings.currentLanguageText = Text("CurrentLanguage", Button("DropdownButton", go.transform, dropdown, nameof(DropdownSelector.Toggle)).transform);
            GameObject list = UI("Languages", go.transform);
            dropdown.ContentHandler = (RectTransform)list.transform;
            dropdown.ItemsHandler = Add<VerticalLayoutGroup>(list);
            string[] languages = { "English", "Español", "Français", "Português", "Русский", "简", "繁", "日本語", "Deutsch", "Italiano", "한국어", "ภาษาไทย", "Melayu" };
            // Each item both toggles the dropdown, closing the list, and calls ChangeLanguage with
            // a 1-based number: English, first, passes 1, and the thirteenth item passes 13, so
            // the list's order fixes the numbers.
            for (int i = 0; i < languages.Length; i++)
            {
                Button item = Button(languages[i], list.transform, dropdown, nameof(DropdownSelector.Toggle));
                OnClick(item, settings, nameof(SettingsUI.ChangeLanguage), i + 1);
            }

            // The skin changes go through Call since they are reached through
            // SkinsController.instance rather than a component built here.
            Call(t, "SkinsController.ChangeToDefault", () => SkinsController.instance.ChangeToDefault());
            Call(t, "SkinsController.ChangeToIceberg", () => SkinsController.instance.ChangeToIceberg());
            Closers(t);
        }

        /// <summary>Back to the previous screen, or every screen closed</summary>
        static void Closers(Transform screen)
        {
            // Every screen given Closers gets a back button with the click sound and a close-all
            // button.
            Sound(BackButton(screen));
            GameObject go = UI("CloseAllButton", screen);
            // The close-all button both runs CloseAllButton's handler and asks MenuController to
            // close all screens.
            Button("Button", go.transform, Add<CloseAllButton>(go), nameof(CloseAllButton.OnClickCloseAllButton)).onClick.AddListener(() => MenuController.instance.CloseAllScreens());
        }

        /// <summary>The floating buttons' places and the handlers that make them when the reminders say so</summary>
        static void Floating()
        {
            // The left and right contents are where the controller puts the floating buttons; the
            // whole group hides during pop-ups in the main game room.
            GameObject go = UI("FloatingUI", Hud);
            FloatingUIController controller = Add<FloatingUIController>(go);
            Set(controller, "leftFloatingContent", UI("LeftFloatingContent", go.transform).transform);
            Set(controller, "rightFloatingContent", UI("RightFloatingContent", go.transform).transform);
            HideOnPopUp(go, Room.MAIN_GAME);
            // Three handlers for notifications and three for unlockable counters, each on an
            // object named after its id, e.g. "RouletteNotificationHandler".
            foreach (FloatingButtonId id in new[] { FloatingButtonId.BatchNotification, FloatingButtonId.FishermanNotification, FloatingButtonId.RouletteNotification })
            {
                Add<FloatingUI_NotificationHandler>(UI(id + "Handler", go.transform)).buttonId = id;
            }
            foreach (FloatingButtonId id in new[] { FloatingButtonId.PendingToysCounter, FloatingButtonId.PendingPuzzlesCounter, FloatingButtonId.PendingMissionsCounter })
            {
                Add<FloatingUI_UnlockableHandler>(UI(id + "Handler", go.transform)).buttonId = id;
            }
        }

        /// <summary>The upgrades, each with a buy button for each currency</summary>
        static void Upgrades()
        {
            GameObject go = UI("Upgrades", Hud);
            // The upgrades and the data names are paired by index, so both arrays must keep the
            // same length and order: UpgradePermanent, at index 1, loads "Upgrades/FasterTapper".
            UpgradeBase[] upgrades = { Add<UpgradeDurable>(go), Add<UpgradePermanent>(go), Add<MiracleOfLifeUpgrade>(go) };
            string[] data = { "DoubleCoins", "FasterTapper", "MiracleOfLife" };
            for (int i = 0; i < upgrades.Length; i++)
            {
                upgrades[i].data = Load<UpgradeDataSO>("Upgrades/" + data[i]);
                foreach (GlobalData.CURRENCY_TYPE currency in new[] { GlobalData.CURRENCY_TYPE.Coins, GlobalData.CURRENCY_TYPE.Diamonds, GlobalData.CURRENCY_TYPE.SeeAd })
                {
                    // Three buy buttons per upgrade, e.g. "DoubleCoinsCoins",
                    // "DoubleCoinsDiamonds" and "DoubleCoinsSeeAd", each passing its currency to
                    // PurchaseUpgrade.
                    Button(data[i] + currency, go.transform, upgrades[i], nameof(UpgradeBase.PurchaseUpgrade), currency);
                }
            }
            // The controller gets the list only after every upgrade's data has been loaded.
            Add<UpgradesController>(go).upgradeList = upgrades;
        }

        /// <summary>A text that LocalizeText fills with its row of the Game sheet in the player's language</summary>
        public static Text Localized(string name, Transform parent, Row row)
        {
            // The text is returned so callers can keep it in a field or hang children from it.
            Text text = Text(name, parent);
            LocalizeText localize = Add<LocalizeText>(text.gameObject);
            localize.Row = row;
            localize.uiText = text;
            return text;
        }

        static void HideOnPopUp(GameObject go, Room room)
        {
            // A CanvasGroup is added together with the hider on the same object.
            Add<CanvasGroup>(go);
            Add<HideObjectOnPopUp>(go).cameraRoomIndex = room;
        }

        static void Activation(Button button, TutorialCondition condition)
        {
            // The controller and its checker go on the button's parent, not on the button; the
            // controller is told which button to drive.
            TutorialUIController activation = Add<TutorialUIController>(button.transform.parent.gameObject);
            activation.conditionChecker = Checker(button.transform.parent.gameObject, condition);
            activation.uiButton = button;
        }

        static Button Sound(Button button)
        {
            // Each button built with Sound plays "button_click" on every click, besides its other
            // listeners.
            UISoundButton sound = Add<UISoundButton>(button.gameObject);
            sound.soundName = "button_click";
            button.onClick.AddListener(sound.PlaySound);
            return button;
        }

        /// <summary>A button for what the game calls only from code (an object made after this part, or two arguments)</summary>
        static void Call(Transform parent, string label, UnityAction action)
        {
            // The label names both the object and the HostButton, so each Call must have its own
            // label.
            GameObject go = UI(label, parent);
            Add<Button>(go).onClick.AddListener(action);
            Add<HostButton>(go).label = label;
        }
    }
}
