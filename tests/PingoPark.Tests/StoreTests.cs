/*
 * Plays the penguin store, the Pingudex, puzzles and toys on parks saved through Session.AtBatch.
 * Its changeSave callbacks write the world with Session.SaveWorld, and write puzzle or toy state
 * straight into PlayerPrefs, before the game restarts on that save. Slot numbers in the store and
 * the Pingudex follow penguin orders. For example, with best order 1, slot 02 is the next new
 * penguin and slot 03 is unknown. Screens are read back as text, and Commands.Find and the
 * singletons are queried directly where text is not enough.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>J10 penguin store, J11 Pingudex and penguin cards, J12 puzzles, J17 toys</summary>
    public class StoreTests
    {
        [Fact]
        public void TheStoreSellsPenguinsAsGiftBoxesThatOpenIntoThem()
        {
            // Sixty coins, twenty gems, best order 1, and five penguins of orders 0, 0, 1, 1 and 0
            // on the floaties.
            Session game = Session.AtBatch(3, 30, 20, saved => Session.SaveWorld(60, 1, 0, 0, 1, 1, 0));
            Assert.Contains("store button (animating)", game.Show());

            string store = game.Run("press MenuButton.OnButtonClick PenguinStoreUI", "show");
            Assert.Contains("Slot00Price: 50", store);
            Assert.Contains("Slot01Price: 71", store);
            // The new penguin at slot 02 costs 17 gems, as the later drop from 20 gems to 3 shows.
            Assert.Contains("Slot02Name: New Penguin!\n  Slot02Price: 17", store);
            Assert.Contains("Slot03Unknown: ???", store);
            Assert.Contains("hands: BuyHand", store);

            // Slot 00 takes 50 of the 60 coins. Slot 01 at 71 is out of reach, so the gem store
            // opens.
            game.Run("press PenguinStoreSlot.OnClickBuyPenguin 00", "press PenguinStoreSlot.OnClickBuyPenguin 01");
            Assert.True(MenuController.instance.IsScreenShowingById(MenuScreenId.InAppStoreUI));
            // Back in the penguin store, slot 02 is bought with gems. The second press on slot 00
            // buys nothing: the five saved penguins and two boxes now fill the seven free
            // floaties.
            string full = game.Run("press BackButton.OnClickButton", "press PenguinStoreSlot.OnClickBuyPenguin 02", "press PenguinStoreSlot.OnClickBuyPenguin 00", "show");
            Assert.Contains("coins 10  gems 3", full);
            Assert.Contains(": GiftBox of PONGO (0)", full);
            Assert.Contains(": GiftBox of MINNIE (2)", full);
            Assert.Contains("Slot00Price: Full grid", full);

            // the first penguin out of its box raises the grid's worth to a new floatie
            string opened = game.Run("press BackButton.OnClickButton", "tap PinguGiftBox", "press NewFloatieUI.PlayOutAnimation", "tap PinguGiftBox", "show");
            Assert.DoesNotContain("GiftBox", opened);
            Assert.Contains(": MINNIE (2)", opened);
            // Analytics events are listed in the order sent: two purchases, then the new floatie,
            // then the new penguin.
            Assert.Contains("analytics: buy_penguin, buy_penguin, unlock_floatie, unlock_penguin", opened);
            // After the wait, the store button is no longer animating.
            Assert.Contains("store button\n", game.Run("wait 25", "show"));
            // Passing the errors as the message prints them if any were caught.
            Assert.True(game.Errors == "", game.Errors);
        }

        [Fact]
        public void ThePingudexShowsTheFoundPenguinsByCategoryAndTheirCards()
        {
            // Batch 11, one order-6 penguin as the best found, and the Babies puzzle with piece 8
            // pending.
            Session game = Session.AtBatch(11, 60, changeSave: saved =>
            {
                Session.SaveWorld(0, 6, 6);
                PlayerPrefs.SetString("PuzzleData", Puzzle(0, 8, 8));
            });

            string dex = game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick PingudexUI", "show");
            // Orders 0 to 6 count as found, which gives 7 of 50.
            Assert.Contains("PenguinsCounter: 7/50", dex);
            // SaveWorld stores category 6 / 5 = 1, so category 1 is known and category 2 stays
            // hidden.
            Assert.Contains("Category1Name: Kids", dex);
            Assert.Contains("Category2Name: ???", dex);
            Assert.DoesNotContain("Pingu05Unknown", dex);
            Assert.Contains("Pingu06New: NEW", dex);
            Assert.Contains("Pingu07Unknown: ???", dex);

            // The button of an unknown penguin answers without opening a card.
            Assert.StartsWith("the button", game.Run("press PingudexPinguButton.OnClick 07"));
            string card = game.Run("press PingudexPinguButton.OnClick 05", "show");
            Assert.Contains("PenguinName: Lula\n  PenguinDescription: Beware her sugar highs!", card);
            // The card's right button moves on to the next penguin.
            Assert.Contains("PenguinName: Ben", game.Run("press PinguCardUI.OnClickRightButton", "show"));
            // the card is open over the Pingudex, which stays in sight: closing all closes both
            MenuController.instance.CloseAllScreens();
            Assert.DoesNotContain("screen ", game.Run("wait 1", "show"));
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void AScooterPieceIsPendingTheCardUnlocksItAFullPuzzleIsFinishedAndAPieceCanBeBought()
        {
            // A 1-second countdown with a maximum of 60, five gems, and a Babies puzzle with
            // pieces 0 to 7 unlocked, none pending and one left to find.
            Session game = Session.AtBatch(10, 1, 5, saved =>
            {
                saved.maxBatchTime = 60;
                Session.SaveWorld(0, 6, 6);
                PlayerPrefs.SetString("PuzzleData", Puzzle(8, -1, 1));
            });

            // Six seconds outlast the 1-second countdown, so the scooter arrives carrying a piece.
            Assert.Contains("with puzzle piece", game.Run("wait 6", "show"));
            // Taps go on until no scooter penguin is left, however many came.
            while (Commands.Find("ScooterPingu") != null)
            {
                game.Run("tap ScooterPingu");
            }
            Assert.Contains("puzzle pieces: 1 pending, 8 unlocked, 0 puzzles finished", game.Show());

            string card = game.Run("press MenuButton.OnButtonClick MenuUI", "press MenuButton.OnButtonClick PingudexUI", "press PingudexSlotUI.OnClickPuzzlebutton 0", "show");
            Assert.Contains("puzzle card pieces: found found found found found found found found pending", card);
            Assert.Contains("puzzle reminders: Category0", card);
            // Tapping the pending piece 8 on the card unlocks it and completes the puzzle.
            string finished = game.Run("press PuzzlePieceUI.OnClickPuzzlePiece 8", "show");
            Assert.Contains("PiecesCounter: 9/9", finished);
            Assert.Contains("PuzzlesCounter: 1/10", finished);
            Assert.Contains("puzzle pieces: 0 pending, 9 unlocked, 1 puzzles finished", finished);

            // Buying a piece of the next puzzle costs 2 gems, which takes the 5 gems down to 3.
            string bought = game.Run("press PuzzleCardUI.OnClickRightButton", "press PuzzleCardUI.OnClickBuyPuzzlePiece", "show");
            Assert.Contains("gems 3", bought);
            Assert.Contains("PuzzleName: Ready for the fun", bought);
            Assert.Contains("puzzle pieces: 1 pending, 9 unlocked", bought);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void AToyOnTheScooterIsWonByATapAndStaysPending()
        {
            // Batch 0, a 1-second countdown, a toy forced onto the scooter, and an empty world
            // with best order -1.
            Session game = Session.AtBatch(0, 1, changeSave: saved =>
            {
                saved.spawnCollectibleInScooter = true;
                Session.SaveWorld(0, -1);
            });

            Assert.Contains("toy on the scooter", game.Run("wait 6", "show"));
            string won = game.Run("tap CollectibleNotification", "show");
            Assert.DoesNotContain("toy on the scooter", won);
            Assert.Contains("toys pending 1", won);
            // The pending toy is saved, so it is still pending after the restart.
            game.Restart();
            Assert.Contains("toys pending 1", game.Show());
        }

        [Fact]
        public void KnownPenguinsUpToTwoOrdersBelowTheBestCostGemsThatDoubleWithEachOrderCloser()
        {
            // Best order 6, with one penguin of that order on the floaties.
            Session game = Session.AtBatch(3, 30, changeSave: saved => Session.SaveWorld(0, 6, 6));

            string store = game.Run("press MenuButton.OnButtonClick PenguinStoreUI", "show");
            // gem prices from each penguin's base price d: 2d-1, 4d-3, 8d-7, then 16d-15 for the next new one
            Assert.Contains("Slot03Price: 141", store);
            // Slots 04 to 06 hold the known orders up to two below the best, slot 07 holds the
            // next new one, and slot 08 stays hidden.
            Assert.Contains("Slot04Price: 3", store);
            Assert.Contains("Slot05Price: 9", store);
            Assert.Contains("Slot06Price: 17", store);
            Assert.Contains("Slot07Price: 33", store);
            Assert.Contains("Slot08Unknown: ???", store);
        }

        [Fact]
        public void ARandomToyIsNeverOneAlreadyWon()
        {
            // Toys 0 to 3, 5, 6, 8 and 9 are already won, which leaves 4 and 7.
            string won = string.Join(",", new[] { 0, 1, 2, 3, 5, 6, 8, 9 }.Select(id => "{\"collectibleId\":" + id + "}"));
            Session.AtBatch(3, 30, changeSave: saved =>
            {
                Session.SaveWorld(0, 0);
                PlayerPrefs.SetString("Collectibles", "{\"collectibles\":[" + won + "]}");
            });
            CollectiblesController toys = Singleton<CollectiblesController>.Instance;

            // Twenty random draws must all land on the two toys that are left.
            for (int i = 0; i < 20; i++)
            {
                Assert.Contains(toys.GetRandomCollectibleIndex(), new[] { 4, 7 });
            }
            // Two unlocks win both remaining toys, and both stay pending.
            toys.UnlockRandomCollectible();
            toys.UnlockRandomCollectible();
            Assert.True(toys.HasAllCollectibles());
            Assert.Equal(2, toys.GetPendingCollectibles());
            // With every toy won, the draw gives -1.
            Assert.Equal(-1, toys.GetRandomCollectibleIndex());
        }

        /// <summary>The Babies puzzle with its first pieces unlocked, one piece pending (or -1), and the pieces still to find</summary>
        static string Puzzle(int unlocked, int pending, int remaining)
        {
            // Example: Puzzle(8, -1, 1) gives pieces 0 to 7 unlocked and piece 8 locked, an empty
            // pendingPieces list, and remainingPieces 1.
            string pieces = string.Join(",", Enumerable.Range(0, 9).Select(i => "{\"index\":" + i + ",\"isUnlocked\":" + (i < unlocked ? "true" : "false") + "}"));
            return "{\"puzzles\":[{\"puzzleId\":0,\"remainingPieces\":" + remaining + ",\"puzzlePieces\":[" + pieces + "],\"pendingPieces\":["
                + (pending < 0 ? "" : "{\"index\":" + pending + "}") + "]}]}";
        }
    }
}
