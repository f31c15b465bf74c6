/*
 * Exercises the menu side of the park through a Session. Its commands press buttons by method and
 * argument, type into fields, pause, resume and quit, and show returns the screen as text. Restart
 * reloads the game from its save to check what is kept. Some tests call controllers such as
 * SafeController, SkinsController or MenuController directly to reach states no button gives.
 * Shares, opened links, ratings, ads and sounds are read back from recorded lists and counters.
 */
using System.Linq;
using System.Threading;
using Host;
using Papae.UnitySDK.Managers;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// J20 safe and promo codes, J21 skins, J22 settings and language, J23 menu, J24 camera rooms, J25 reminders and
    /// floating buttons, J30 local notifications, J33 credits and no connection, J35 multipliers, J36 upgrades
    /// </summary>
    public class MenuTests
    {
        [Fact]
        public void TheBasementKeysPayInOrderAndAPromoCodeIsAskedOfTheServer()
        {
            Session game = Session.AtBatch(7);
            game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick SafeUI");

            // The coins key typed before the gems key pays nothing: the field keeps the code and
            // the balance stays 0.
            Assert.Contains("safe field: coins", game.Run("type SafeField coins", "press SafeUI.TryReward", "show"));
            Assert.Contains("coins 0  gems 0", game.Show());
            // Gems, then coins, each pay 100 in that order.
            Assert.Contains("safe field: (=n.n=)", Safe(game, "gems"));
            Assert.Contains("safe field: (=n.n=)", Safe(game, "coins"));
            Assert.Contains("coins 100  gems 100", game.Show());
            // A code that is not a basement key is sent to the promo server. This one pays 50
            // gems, raising 100 to 150, and an unknown code gets another answer.
            Assert.Contains("safe field: You got 50 GEMS!", Safe(game, "Pingo 2020"));
            Assert.Contains("coins 100  gems 150", game.Show());
            Assert.Contains("safe field: (=u.u=)", Safe(game, "nothing"));
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ARedeemedKeyStaysRedeemedAfterARestart()
        {
            Session game = new Session();
            string redeemed = null;
            // The key is first tried with spaces and capitals. After the restart, the plain key
            // raises RewardRedeemed with that key, while BASEMENTKEY_LASTID reads 0.
            SafeController.instance.TryReward("G e m s");
            game.Restart();
            SafeController.instance.RewardRedeemed += key => redeemed = key;
            SafeController.instance.TryReward("gems");

            Assert.Equal("gems", redeemed);
            Assert.Equal(0, PlayerPrefs.GetInt("BASEMENTKEY_LASTID"));
        }

        [Fact]
        public void ChangingTheSkinChangesFloatiesBackgroundWavesAndCamera()
        {
            Session game = Session.AtBatch(7);
            // The skin swaps the background, the floatie sprite path, and the wave and camera
            // colours together.
            string iceberg = game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick SettingsUI", "press SkinsController.ChangeToIceberg", "show");

            Assert.Contains("skin ICEBERG: Background_ICEBERG, floatie Skins/ICEBERG/Floati1, waves RGBA(0.930, 0.980, 1.000, 1.000), camera RGBA(0.620, 0.860, 0.950, 1.000)", iceberg);
            // the skin is kept, floaties too
            game.Restart();
            Assert.Contains("skin ICEBERG: Background_ICEBERG, floatie Skins/ICEBERG/Floati1", game.Show());
            Assert.Contains("skin DEFAULT: Background_DEFAULT, floatie Skins/DEFAULT/Floati1",
                game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick SettingsUI", "press SkinsController.ChangeToDefault", "show"));
        }

        [Fact]
        public void ASkinNotPurchasedIsRefused()
        {
            // every player gets the iceberg at the start, so the test takes it back
            Session game = new Session();
            // Without the iceberg among the purchased skins, ChangeSkin leaves the default in
            // place.
            SkinsController.instance.SkinsData.purchasedSkins.Remove(GlobalData.SkinsID.ICEBERG);
            SkinsController.instance.ChangeSkin(GlobalData.SkinsID.ICEBERG);

            Assert.Contains("skin DEFAULT: Background_DEFAULT", game.Run("wait 1", "show"));
        }

        [Fact]
        public void MusicSoundAndLanguageChangeAndAreKeptAfterARestart()
        {
            Session game = Session.AtBatch(7);
            game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick SettingsUI");
            string changed = game.Run("press SettingsUI.ToggleMusic", "press SettingsUI.ToggleFX", "press DropdownSelector.Toggle", "press SettingsUI.ChangeLanguage 2", "show");
            // The one-shot count is taken before the back press, so an equal count afterwards
            // shows that FX off silences buttons.
            int played = AudioManager.Instance.PlayedOneShots.Count;
            game.Run("press BackButton.OnClickButton");

            Assert.Contains("music ButtonOff, fx ButtonOff", changed);
            Assert.Contains("Title:  Configuración", changed);
            Assert.Contains("CurrentLanguage: Español", changed);
            Assert.Equal(0, AudioManager.Instance.MusicVolume);
            Assert.Equal(played, AudioManager.Instance.PlayedOneShots.Count);
            // After the restart the menu label is still Spanish and both toggles are still off.
            game.Restart();
            string back = game.Run("press MenuButton.OnButtonClick MenuUI", "show");
            Assert.Contains("Label:  Configuración", back);
            Assert.Contains("music ButtonOff, fx ButtonOff", game.Run("press MenuButton.OnButtonClick SettingsUI", "show"));
        }

        [Fact]
        public void EachLanguageOfTheListHasItsColumnOfTheSheet()
        {
            // The engine is reset with the game's assembly, and a single LanguageController is
            // built without a Session.
            Engine.Reset(typeof(GameDataManager).Assembly);
            LanguageController languages = new GameObject("LanguageController").AddComponent<LanguageController>();
            // Each index from 1 to 13 maps to the same column index.
            for (int index = 1; index <= 13; index++)
            {
                languages.ChangeLanguage(index);
                Assert.Equal(index, LocalizeText.CurrentLanguageIndex());
            }
            // the first entry, Unknown, reads English
            languages.ChangeLanguage(0);
            Assert.Equal(1, LocalizeText.CurrentLanguageIndex());
        }

        [Fact]
        public void TheMenuShowsTheRoomsBackgroundSharesOpensLinksAndFifteenQuickPressesDeleteTheSave()
        {
            Session game = new Session();
            Assert.StartsWith("no button", game.Run("press MenuButton.OnButtonClick MenuUI"));
            game = Session.AtBatch(7);
            string menu = game.Run("press MenuButton.OnButtonClick MenuUI", "show");
            Assert.Contains("menu background: ParkBackground", menu);
            Assert.Contains("VersionText: Version 3", menu);
            // The menu background follows the room the camera shows.
            game.Run("press ChangeCameraRoomButton.ChangeRoom FISHERMAN");
            Assert.Contains("menu background: FishermanBackground", game.Run("press MenuButton.OnButtonClick MenuUI", "show"));
            // One share and one opened link are recorded in Sharing.SharedMessages and
            // Application.OpenedURLs.
            game.Run("press MENUPopup.TakeScreenshotInGame", "press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick SafeUI", "press OpenURLButton.OpenURL instagram");
            Assert.Equal(new[] { "Pingo Park" }, Sharing.SharedMessages);
            Assert.Equal(new[] { "https://pingopark.example/instagram" }, Application.OpenedURLs);

            game.Run("press BackButton.OnClickButton");
            // Fifteen presses in a row delete the save. After quit, PlayerPrefs is pointed at the
            // session's save file to check that the intro and batch keys are gone.
            for (int i = 0; i < 15; i++)
            {
                game.Run("press MENUPopup.OnClickDeleteSavegame");
            }
            game.Run("quit");
            PlayerPrefs.FilePath = game.SavePath;
            Assert.False(PlayerPrefs.HasKey("FinishedIntro"));
            Assert.False(PlayerPrefs.HasKey("CurrentBatch"));
        }

        [Fact]
        public void CreditsAndNoConnectionOpenAndClose()
        {
            Session game = Session.AtBatch(7);
            Assert.Contains("screen CreditsUI", game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick Credits", "show"));
            string closed = game.Run("press CloseAllButton.OnClickCloseAllButton", "show");
            Assert.DoesNotContain("screen ", closed);
            Assert.DoesNotContain("hidden under the popup", closed);
            string noConnection = game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick NoConnectionUI", "show");
            Assert.Contains("Title:  No connection :(", noConnection);
            // Back from the no-connection screen returns to the menu popup it was opened from.
            Assert.Contains("screen MENUPopup", game.Run("press BackButton.OnClickButton", "show"));
        }

        [Fact]
        public void ScreensOpenOverNoScreenHoweverQuicklyTheyFollowAndCloseWithNoAnimation()
        {
            Session game = Session.AtBatch(7);
            // a sub-screen's button, with no screen open
            Object.FindObjectsOfType<MenuButton>().Single(b => b.menuId == MenuScreenId.MenuUI).isParentScreen = false;
            Assert.Contains("screen MENUPopup", game.Run("press MenuButton.OnButtonClick MenuUI", "show"));

            // back and the menu again at once; then the menu closed with no animation
            MenuController.instance.GoBack();
            MenuController.instance.ShowScreen(MenuScreenId.MenuUI);
            Assert.Contains("screen MENUPopup", game.Run("wait 1", "show"));
            // The close gets 0.3 s but TransitionAnimation.None, and a second later no screen
            // remains.
            MenuController.instance.ClosePopUp(MenuController.instance.CurrentScreen, 0.3f, MenuScreen.TransitionAnimation.None);
            Assert.DoesNotContain("screen ", game.Run("wait 1", "show"));
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void ARoomButtonMovesTheCameraShowsThatRoomsUIAndChangesTheMusic()
        {
            Session game = Session.AtBatch(7);
            // With the menu open the main room's UI is hidden under it; after the room change none
            // is.
            Assert.Contains("hidden under the popup: MainRoomUI", game.Run("press MenuButton.OnButtonClick MenuUI", "show"));
            string fisherman = game.Run("press ChangeCameraRoomButton.ChangeRoom FISHERMAN", "show");

            Assert.Contains("room FISHERMAN", fisherman);
            Assert.Contains("music: FishermanTheme", fisherman);
            Assert.DoesNotContain("hidden under the popup", fisherman);
            // Only the shown room's UI is active, index 1 for the fisherman room and index 0 for
            // the main one.
            Assert.True(MainScene.RoomUI[1].gameObject.activeSelf);
            Assert.False(MainScene.RoomUI[0].gameObject.activeSelf);
            Assert.Contains("music: MainTheme", game.Run("press MenuButton.OnButtonClick MenuUI", "press ChangeCameraRoomButton.ChangeRoom MAIN_GAME", "show"));
        }

        [Fact]
        public void ABatchArrivingInAnotherRoomRaisesAFloatingButtonThatLeadsToThePark()
        {
            Session game = Session.AtBatch(7, 5);
            // The batch arrives during the 5 s in the fisherman room, so a floating button and a
            // menu reminder announce it.
            game.Run("press MenuButton.OnButtonClick MenuUI", "press ChangeCameraRoomButton.ChangeRoom FISHERMAN", "wait 5");
            string raised = game.Show();

            Assert.Contains("floating buttons: BatchNotification !!!", raised);
            Assert.Contains("reminders: AllMenuNotification", raised);
            string back = game.Run("press FloatingUIButton.OnClickButton BatchNotification", "show");
            Assert.Contains("room MAIN_GAME", back);
            Assert.DoesNotContain("floating buttons", back);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void PendingPiecesAndToysRaiseTheirFloatingButtonsAgainAfterARestart()
        {
            Session game = Session.AtBatch(7);
            // One pending puzzle piece and one unlocked collectible are made directly. After the
            // restart their counters read 1 and lead to the Pingudex screen and the toy room.
            PuzzleController.instance.SetRandomPiecePendingByUnlockedCategories();
            Singleton<CollectiblesController>.Instance.UnlockRandomCollectible();
            game.Restart();

            string screen = game.Run("wait 1", "show");
            Assert.Contains("PendingPuzzlesCounter 1", screen);
            Assert.Contains("PendingToysCounter 1", screen);
            Assert.Contains("screen PingudexUI", game.Run("press FloatingUIButton.OnClickButton PendingPuzzlesCounter", "show"));
            Assert.Contains("room TOY_ROOM", game.Run("press FloatingUIButton.OnClickButton PendingToysCounter", "show"));
        }

        [Fact]
        public void NotificationsAreScheduledOnPauseAndClearedOnResumeAndTheFirstPieceAsksForARating()
        {
            Session game = Session.AtBatch(7);
            Assert.Contains("notifications: Your batch has arrived!", game.Run("pause", "show"));
            Assert.DoesNotContain("notifications", game.Run("resume", "show"));

            // Unlocking two baby pieces asks for a rating only once, six seconds later.
            PuzzleController.instance.UnlockPiece(0, PenguinCategory.Babies);
            PuzzleController.instance.UnlockPiece(1, PenguinCategory.Babies);
            Assert.Contains("rating asked", game.Run("wait 6", "show"));
            Assert.Equal(1, RateMyApp.AskedCount);
        }

        [Fact]
        public void MultipliersAddReduceAndGoAndAreKeptAfterARestart()
        {
            Session game = Session.AtBatch(7);
            // Two adds and one reduce leave VIP at 0.8 after the restart, and five further reduces
            // remove it.
            game.Run("press MultiplierController.AddMultiplier VIP", "press MultiplierController.AddMultiplier VIP", "press MultiplierController.ReduceMultiplier VIP");
            game.Restart();

            Assert.Contains("multipliers: VIP 0.8", game.Show());
            for (int i = 0; i < 5; i++)
            {
                game.Run("press MultiplierController.ReduceMultiplier VIP");
            }
            Assert.DoesNotContain("multipliers", game.Show());
        }

        [Fact]
        public void APermanentUpgradeLevelsUpToItsMaxAndADurableOneRunsForItsTime()
        {
            Session game = new Session();
            // The restart gives the player 15 gems.
            game.Restart(() => PlayerPrefs.SetInt("CurrentDiamonds", 15));
            // DoubleCoins is bought with an ad and runs for five minutes, so 290 to 299 s remain
            // when checked.
            game.Run("press UpgradeDurable.PurchaseUpgrade SeeAd");
            // The fourth press finds FasterTapper at its max of 3 and charges nothing.
            for (int i = 0; i < 4; i++)
            {
                game.Run("press UpgradePermanent.PurchaseUpgrade Diamonds");
            }
            // 2 + 4 + 8 gems for the three levels; the one gem left is too little for the miracle of life
            game.Run("press MiracleOfLifeUpgrade.PurchaseUpgrade Diamonds");

            Assert.Matches("upgrades: DoubleCoins x1 for 29\\d s, FasterTapper level 3 \\(3\\), MiracleOfLife level 0", game.Show());
            Assert.Contains("gems 1\n", game.Show());
            // five minutes in frames of a second, one step of the countdown each
            Engine.Advance(300, 1);
            Assert.Contains("upgrades: DoubleCoins off", game.Show());
        }

        /// <summary>Types a code in the safe, presses OK and waits (the promo server answers in real time) for the field to change</summary>
        static string Safe(Session game, string code)
        {
            game.Run("type SafeField " + code, "press SafeUI.TryReward");
            // Polls up to 100 times while the field still shows the typed code, sleeping 50 ms of
            // real time and advancing 0.1 s of game time each time, then waits four more game
            // seconds.
            for (int i = 0; i < 100 && game.Show().Contains("safe field: " + code); i++)
            {
                Thread.Sleep(50);
                game.Run("wait 0.1");
            }
            return game.Run("wait 4", "show");
        }
    }
}
