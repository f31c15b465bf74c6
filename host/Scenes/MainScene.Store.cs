/*
 * Builds the penguin store button with its animation and tutorial components, then the penguin
 * store, the Pingudex, the penguin card and the puzzle card. The store and the Pingudex both lay
 * out ten categories of five entries and number each entry 5 × category + position with two
 * digits, so category 2's first entry is "10". The arrays of categories, slots and buttons are
 * handed to the screens' fields by name. Tutorial hands on the lists are placed by paths such as
 * "Category0/Slot00/BuyButton", which follow the names the builders give. Checker and Hand also
 * serve the menu's builders.
 */
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
    /// <summary>The penguin store and its button, the Pingudex with the penguin card and the puzzle card</summary>
    public static partial class MainScene
    {
        static partial void BuildStore()
        {
            // The store button lives under the first room's UI.
            GameObject store = UI("PenguinStoreButton", RoomUI[0]);
            Button storeButton = MenuButton(store.transform, "StoreMenuButton", MenuScreenId.PenguinStoreUI);
            PenguinStoreButton storeAnimation = Add<PenguinStoreButton>(store);
            // The animator gets a single one-second clip, and its default state has the same name.
            storeAnimation.buttonAnimator = Animator(store, Clip("PenguinStoreButton", 1f));
            storeAnimation.buttonAnimator.defaultState = "PenguinStoreButton";
            // The same three steps as Activation, but placed on the store object itself.
            TutorialUIController activation = Add<TutorialUIController>(store);
            activation.conditionChecker = Checker(store, TutorialCondition.ActivateBuyPenguinsButton);
            activation.uiButton = storeButton;
            Hand(storeButton.transform, "OpenStoreHand", TutorialCondition.OpenPenguinStoreTutorial);

            PenguinStore();
            Pingudex();
            PinguCard();
            PuzzleCard();
        }

        static TutorialConditionChecker Checker(GameObject go, TutorialCondition condition)
        {
            TutorialConditionChecker checker = Add<TutorialConditionChecker>(go);
            checker.condition = condition;
            return checker;
        }

        /// <summary>A tutorial hand on a button, shown while its condition holds</summary>
        static void Hand(Transform button, string name, TutorialCondition condition)
        {
            // A wrapper named after the hand plus "Tutorial" holds the controller and checker; the
            // hand is its child, e.g. "OpenStoreHandTutorial" holding "OpenStoreHand".
            GameObject go = UI(name + "Tutorial", button);
            TutorialHandController hand = Add<TutorialHandController>(go);
            hand.conditionChecker = Checker(go, condition);
            hand.handTutorial = UI(name, go.transform);
        }

        /// <summary>Ten categories of five penguins, each with its buy button</summary>
        static void PenguinStore()
        {
            PenguinStoreUI screen = Screen<PenguinStoreUI>("PenguinStoreUI");
            Set(screen, "penguinScroll", Add<ScrollRect>(screen.gameObject));
            // Ten categories, each with a title and five slots; slot numbers run "00" to "49".
            PenguinStoreCategory[] categories = new PenguinStoreCategory[10];
            for (int c = 0; c < categories.Length; c++)
            {
                categories[c] = Add<PenguinStoreCategory>(UI("Category" + c, screen.transform));
                Set(categories[c], "categoryTitle", Text("Category" + c + "Title", categories[c].transform));
                PenguinStoreSlot[] slots = new PenguinStoreSlot[5];
                for (int s = 0; s < slots.Length; s++)
                {
                    // In category 3, position 4 gives 5 × 3 + 4 = 19, so the slot is "Slot19".
                    slots[s] = StoreSlot(categories[c].transform, (5 * c + s).ToString("00"));
                }
                Set(categories[c], "penguinSlots", slots);
            }
            Set(screen, "penguinStoreCategories", categories);
            // The path must match the names above: category "Category0", slot "Slot00" and the
            // slot's "BuyButton".
            Hand(screen.transform.Find("Category0/Slot00/BuyButton"), "BuyHand", TutorialCondition.BuyPenguinTutorial);
            BackButton(screen.transform);
        }

        static PenguinStoreSlot StoreSlot(Transform category, string order)
        {
            GameObject go = UI("Slot" + order, category);
            PenguinStoreSlot slot = Add<PenguinStoreSlot>(go);
            Set(slot, "penguinImage", Image("PenguinImage", go.transform));
            // The texts carry the slot number in their names, so each is unique across the store.
            Set(slot, "penguinIdText", Text("Slot" + order + "Number", go.transform));
            Set(slot, "penguinNameText", Text("Slot" + order + "Name", go.transform));
            Set(slot, "unknownPenguinText", Text("Slot" + order + "Unknown", go.transform, "???"));
            Button buy = Button("BuyButton", go.transform, slot, nameof(PenguinStoreSlot.OnClickBuyPenguin), label: "PenguinStoreSlot.OnClickBuyPenguin " + order);
            Set(slot, "buyButton", buy);
            // The slot swaps the button image's sprite among the coin, gem, new-penguin and
            // full-grid sprites; the price text turns white when enabled and red when disabled.
            Set(slot, "buyButtonSprite", buy.image);
            Set(slot, "buyPriceText", Text("Slot" + order + "Price", buy.transform));
            Set(slot, "coinButtonEnabled", Sprite("CoinButton"));
            Set(slot, "diamondButtonEnabled", Sprite("GemButton"));
            Set(slot, "newPinguSprite", Sprite("NewPenguin"));
            Set(slot, "fullPenguinsButton", Sprite("FullGridButton"));
            Set(slot, "textEnabledColor", Color.white);
            Set(slot, "textDisabledColor", Color.red);
            return slot;
        }

        /// <summary>The Pingudex: a slot a category with its five penguins and its puzzle button</summary>
        static void Pingudex()
        {
            // Counters for penguins and finished puzzles, then ten category slots.
            PingudexUI screen = Screen<PingudexUI>("PingudexUI");
            Set(screen, "pingudexScroll", Add<ScrollRect>(screen.gameObject));
            Set(screen, "penguinsCounterText", Text("PenguinsCounter", screen.transform));
            Set(screen, "completedPuzzlesCounterText", Text("PuzzlesCounter", screen.transform));
            PingudexSlotUI[] slots = new PingudexSlotUI[10];
            for (int c = 0; c < slots.Length; c++)
            {
                GameObject go = UI("Category" + c, screen.transform);
                slots[c] = Add<PingudexSlotUI>(go);
                Set(slots[c], "categoryText", Text("Category" + c + "Name", go.transform));
                Set(slots[c], "categoryPuzzleCounter", Text("Category" + c + "Puzzle", go.transform));
                Button puzzle = Button("PuzzleButton", go.transform, slots[c], nameof(PingudexSlotUI.OnClickPuzzlebutton), label: "PingudexSlotUI.OnClickPuzzlebutton " + c);
                Set(slots[c], "enterPuzzleButton", puzzle.image);
                Set(slots[c], "enabledPuzzleButtonSprite", Sprite("PuzzleButton"));
                Set(slots[c], "disabledPuzzleButtonSprite", Sprite("PuzzleButtonDisabled"));
                Set(slots[c], "enabledPuzzleTextColor", Color.white);
                Set(slots[c], "disabledPuzzleTextColor", Color.gray);
                // Each category's puzzle reminder starts with category None and sits on the puzzle
                // button.
                PuzzleUIReminderIconController reminder = Add<PuzzleUIReminderIconController>(UI("PuzzleReminder", puzzle.transform));
                reminder.puzzleCategory = PenguinCategory.None;
                reminder.notificationIcon = UI("Icon", reminder.transform);
                Set(slots[c], "puzzleUIReminderController", reminder);
                PingudexPinguButton[] buttons = new PingudexPinguButton[5];
                for (int p = 0; p < buttons.Length; p++)
                {
                    // Entries use the store's numbering, so a penguin has the same two-digit
                    // number in both.
                    buttons[p] = DexButton(go.transform, (5 * c + p).ToString("00"));
                }
                Set(slots[c], "penguinButtons", buttons);
            }
            Set(screen, "pinguSlots", slots);
            Hand(screen.transform.Find("Category0/PuzzleButton"), "PuzzleCardHand", TutorialCondition.OpenPuzzleCardTutorial);
            BackButton(screen.transform);
        }

        static PingudexPinguButton DexButton(Transform slot, string order)
        {
            GameObject go = UI("Pingu" + order, slot);
            PingudexPinguButton button = Add<PingudexPinguButton>(go);
            // the button's graphic is the penguin's image: an unknown penguin's, disabled, takes no touch
            Set(button, "penguinImage", Button("PenguinImage", go.transform, button, nameof(PingudexPinguButton.OnClick), label: "PingudexPinguButton.OnClick " + order).image);
            Set(button, "unknownPenguinText", Text("Pingu" + order + "Unknown", go.transform, "???"));
            Set(button, "shadow", UI("Shadow", go.transform));
            // The light and glow are made with a false argument, unlike the shadow.
            Set(button, "light", UI("Light", go.transform, false));
            Set(button, "glowLight", UI("GlowLight", go.transform, false));
            Set(button, "idText", Text("Pingu" + order + "Number", go.transform));
            Text newText = Text("Pingu" + order + "New", go.transform, "NEW");
            // The NEW text starts inactive.
            newText.gameObject.SetActive(false);
            Set(button, "newPenguinText", newText);
            return button;
        }

        static void PinguCard()
        {
            // The card keeps its image, name, description and arrows as fields; the puzzle button
            // calls OnClickPuzzleButton.
            PinguCardUI card = Screen<PinguCardUI>("PinguCardUI");
            card.penguinImage = Image("PenguinImage", card.transform);
            card.penguinNameText = Text("PenguinName", card.transform);
            card.penguinDescriptionText = Text("PenguinDescription", card.transform);
            card.leftButton = Button("LeftButton", card.transform, card, nameof(PinguCardUI.OnClickLeftButton));
            card.rightButton = Button("RightButton", card.transform, card, nameof(PinguCardUI.OnClickRightButton));
            Button("PuzzleButton", card.transform, card, nameof(PinguCardUI.OnClickPuzzleButton));
            BackButton(card.transform);
        }

        /// <summary>The puzzle card: the puzzle's nine pieces, the buy-a-piece button, the other puzzles</summary>
        static void PuzzleCard()
        {
            PuzzleCardUI card = Screen<PuzzleCardUI>("PuzzleCardUI");
            card.puzzleNameText = Text("PuzzleName", card.transform);
            card.puzzleCounter = Text("PiecesCounter", card.transform);
            card.puzzleImage = Image("PuzzleImage", card.transform);
            card.buyPuzzlePieceGo = UI("BuyPiece", card.transform);
            Button("BuyPieceButton", card.buyPuzzlePieceGo.transform, card, nameof(PuzzleCardUI.OnClickBuyPuzzlePiece));
            card.leftButton = Button("LeftButton", card.transform, card, nameof(PuzzleCardUI.OnClickLeftButton));
            card.rightButton = Button("RightButton", card.transform, card, nameof(PuzzleCardUI.OnClickRightButton));
            // Nine pieces, each a PuzzlePieceUI whose image is its button's image, with pending
            // and locked sprites.
            card.piecesUI = new PuzzlePieceUI[9];
            for (int i = 0; i < card.piecesUI.Length; i++)
            {
                PuzzlePieceUI piece = Add<PuzzlePieceUI>(UI("Piece" + i, card.transform));
                // The label carries the index from 0 to 8 to tell the same-named buttons apart.
                piece.pieceImage = Button("Button", piece.transform, piece, nameof(PuzzlePieceUI.OnClickPuzzlePiece), label: "PuzzlePieceUI.OnClickPuzzlePiece " + i).image;
                Set(piece, "pendingSprite", Sprite("pending"));
                Set(piece, "lockedSprite", Sprite("locked"));
                card.piecesUI[i] = piece;
            }
            // The unlock hand sits on the last piece, index 8.
            Hand(card.piecesUI[8].transform, "PieceHand", TutorialCondition.UnlockPuzzlePieceTutorial);
            BackButton(card.transform);
        }
    }
}
