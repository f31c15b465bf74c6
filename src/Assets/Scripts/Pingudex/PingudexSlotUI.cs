/*
 * Fills one Pingudex row for a penguin category. SetCategory stores the category, gives each of
 * its penguins to a button and decides whether the category is revealed. UpdateUI then paints the
 * puzzle counter and the puzzle entry button from that decision. UpdateUI can also be called on
 * its own later, since it reads only the stored category and the enabled flag. Clicking the entry
 * button opens the puzzle card screen for the stored category.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PingudexSlotUI : MonoBehaviour {
    /// <summary>
    /// True once any penguin in the category is unlocked; UpdateUI uses it to enable or disable the
    /// puzzle button.
    /// </summary>
    private bool enabledCategory;
    [SerializeField] private PingudexPinguButton[] penguinButtons;
    private PenguinCategorySO myCategory;

    List<PenguinSO> myPenguinsByCategory;
    private int maxUnlockedPenguin;
    [SerializeField] private Text categoryText;
    [SerializeField] private Text categoryPuzzleCounter;
    [SerializeField] private Image enterPuzzleButton;
    [SerializeField] private Sprite enabledPuzzleButtonSprite;
    [SerializeField] private Sprite disabledPuzzleButtonSprite;
    [SerializeField] private Color enabledPuzzleTextColor;
    [SerializeField] private Color disabledPuzzleTextColor;
    [SerializeField] private PuzzleUIReminderIconController puzzleUIReminderController;

    

    /// <summary>
    /// The flag is reset first so a slot reused for another category does not keep the previous
    /// reveal. Example: with maxUnlockedPenguin 4 and penguin orders 3, 5 and 6, order 3 passes and
    /// the localized name replaces "???". penguinButtons needs at least as many entries as the
    /// category has penguins; buttons past that count are left as they were.
    /// </summary>
    public void SetCategory(PenguinCategorySO category, int maxUnlockedPenguin) {
        enabledCategory = false;
        myCategory = category;
        this.maxUnlockedPenguin = maxUnlockedPenguin;
        myPenguinsByCategory = PingusManager.Instance.GetPenguinListByCategory(category.categoryId);
        categoryText.text = "???";
        for (int i = 0; i < myPenguinsByCategory.Count; i++) {
            //Enble category text if at least one penguin is unlocked.
            if (myPenguinsByCategory[i].order <= maxUnlockedPenguin && !enabledCategory) {
                categoryText.text = LocalizeText.GetTextOnRow(myCategory.categoryNameKey);
                enabledCategory = true;
            }
            penguinButtons[i].SetPenguin(myPenguinsByCategory[i], maxUnlockedPenguin);
        }
        puzzleUIReminderController.puzzleCategory = myCategory.categoryId;
        UpdateUI();
    }

    public void UpdateUI() {
        var puzzle = PuzzleController.instance.PuzzleData.GetPuzzleByCategory(myCategory.categoryId);
        categoryPuzzleCounter.text = puzzle.UnlockedPiecesCount + "/" + puzzle.PiecesCount;
        if (enabledCategory) {
            enterPuzzleButton.sprite = enabledPuzzleButtonSprite;
            enterPuzzleButton.GetComponent<Button>().interactable = true;
            categoryPuzzleCounter.color = enabledPuzzleTextColor;
        }
        else {
            enterPuzzleButton.sprite = disabledPuzzleButtonSprite;
            enterPuzzleButton.GetComponent<Button>().interactable = false;
            categoryPuzzleCounter.color = disabledPuzzleTextColor;
        }
        puzzleUIReminderController.UpdateUI();
    }

    public void OnClickPuzzlebutton() {
        var cardUI = (PuzzleCardUI)MenuController.instance.GetScreenById(MenuScreenId.PuzzleCardUI);
        cardUI.SetCategoryPuzzle(myCategory.categoryId, GameDataManager.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedCategory);
        MenuController.instance.ShowSubScreen(cardUI, 0.3f, false, MenuScreen.TransitionAnimation.FromBottomPosition);
    }
}
