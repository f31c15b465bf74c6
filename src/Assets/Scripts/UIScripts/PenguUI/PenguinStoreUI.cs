/*
 * Penguin store screen that fills its fixed set of category rows when the show animation starts
 * and frees their sprites when the hide animation ends. Scrolling is turned on only after the show
 * animation finishes and turned off as soon as hiding starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Google2u;

public class PenguinStoreUI : MenuScreen
{
    [SerializeField]
    ScrollRect penguinScroll;

    [SerializeField]
    private PenguinStoreCategory[] penguinStoreCategories;

    private int currentPage = -1;

    int maxUnlockedPenguinOrder;

    List<PenguinCategorySO> allCategories;

    public override MenuScreenId ScreenId => MenuScreenId.PenguinStoreUI;

    protected override void HandleFinishHideAnimation()
    {
        for (int i = 0; i < penguinStoreCategories.Length; i++)
        {
            penguinStoreCategories[i].ReleaseMemory();
        }
    }

    protected override void HandleStartShowAnimation()
    {
        // Data is reloaded on every show, so the rows reflect the current save's highest unlocked
        // order.
        LoadWindowData();
        UpdateUI();
    }

    protected override void HandleFinishShowAnimation()
    {
        penguinScroll.enabled = true;
    }

    protected override void HandleStartHideAnimation()
    {
        penguinScroll.enabled = false;
    }

    void LoadWindowData()
    {
        maxUnlockedPenguinOrder = Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedPenguinOrder;
        allCategories = PingusManager.Instance.GetAllPenguinCategories();
    }

    void UpdateUI()
    {
        for (int i = 0; i < penguinStoreCategories.Length; i++)
        {
            // Rows beyond the number of categories are hidden; categories beyond the number of
            // rows get no row.
            if (i < allCategories.Count)
            {
                penguinStoreCategories[i].SetCategory(allCategories[i].categoryId, maxUnlockedPenguinOrder, allCategories[i].categoryNameKey);
                penguinStoreCategories[i].gameObject.SetActive(true);
            }
            else
            {
                penguinStoreCategories[i].gameObject.SetActive(false);
            }
        }
    }
}
