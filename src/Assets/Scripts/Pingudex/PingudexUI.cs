/*
 * Drives the Pingudex screen. Each time the show animation starts, it subscribes once to puzzle
 * piece unlocks, reloads the saved highest penguin order and the category list, and refills the
 * header counters and every category slot. Scrolling is on only between the end of the show
 * animation and the start of the hide animation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PingudexUI : MenuScreen {
    private bool initialized;
    [SerializeField] private ScrollRect pingudexScroll;
    [SerializeField] private Text penguinsCounterText;
    [SerializeField] private Text completedPuzzlesCounterText;
    [SerializeField] private PingudexSlotUI[] pinguSlots;

    public override MenuScreenId ScreenId => MenuScreenId.PingudexUI;
    private int maxUnlockedPenguinOrder;
    private List<PenguinCategorySO> penguinCategories;

    protected override void HandleStartShowAnimation() {
        Initialize();
        LoadWindowData();
        UpdateUI();
    }

    protected override void HandleFinishShowAnimation() {
        pingudexScroll.enabled = true;
    }

    protected override void HandleStartHideAnimation() {
        pingudexScroll.enabled = false;
    }

    private void Initialize() {
        if (initialized) {
            return;
        }
        // Later unlocks rebuild all slots using the penguin order loaded at the most recent show.
        PuzzleController.instance.PuzzlePieceUnlocked += UpdateUI;
        initialized = true;
    }

    private void LoadWindowData() {
        maxUnlockedPenguinOrder = GameDataManager.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedPenguinOrder;
        penguinCategories = PingusManager.Instance.GetAllPenguinCategories();
    }

    private void UpdateUI() {
        // One is added to the highest unlocked order, so an order of 9 shows as 10 unlocked
        // penguins.
        penguinsCounterText.text = (maxUnlockedPenguinOrder + 1) + "/" + PingusManager.Instance.PenguinsCount;
        completedPuzzlesCounterText.text = PuzzleController.instance.CompletedPuzzlesCount + "/" + PuzzleController.instance.AllPuzzlesCount;

        // Slots beyond the number of categories are hidden instead of filled.
        for (int i = 0; i < pinguSlots.Length; i++) {
            if (i < penguinCategories.Count) {
                pinguSlots[i].SetCategory(penguinCategories[i], maxUnlockedPenguinOrder);
                pinguSlots[i].gameObject.SetActive(true);
            }
            else {
                pinguSlots[i].gameObject.SetActive(false);
            }
        }
    }
}
