/*
 * Card screen for one unlocked penguin, with arrows that step through penguins by order.
 * SetPenguin fills the localized texts, loads the sprite asynchronously and sets the arrows
 * through UpdatePage. The arrow handlers call SetPenguin with the neighbouring order. loadedSprite
 * holds the last loaded sprite, so each new load frees the previous one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using Google2u;

public class PinguCardUI : MenuScreen
{
    public Image penguinImage;
    public Text penguinNameText;
    public Text penguinDescriptionText;
    public Button leftButton;
    public Button rightButton;

    PenguinSO myPenguinData;
    Sprite loadedSprite;

    int maxUnlockedPenguin;

    public override MenuScreenId ScreenId => MenuScreenId.PiguCardUI;

    public void SetPenguin(PenguinSO penguinData, int maxUnlockedPenguin)
    {
        this.maxUnlockedPenguin = maxUnlockedPenguin;
        myPenguinData = penguinData;

        // The image stays hidden until the load finishes, so the previous penguin's sprite isn't
        // shown under the new text.
        penguinImage.enabled = false;

        penguinNameText.text = LocalizeText.GetTextOnRow(penguinData.penguinName);
        penguinDescriptionText.text = LocalizeText.GetTextOnRow(penguinData.penguinDescription);

        penguinData.SpriteReference.LoadAsset<Sprite>().Completed += (x) =>
        {
            if (loadedSprite != null) Addressables.ReleaseAsset<Sprite>(loadedSprite);
            loadedSprite = x.Result;
            penguinImage.sprite = x.Result;
            penguinImage.enabled = true;
        };

        UpdatePage();
    }

    /// <summary>
    /// Overridden with an empty body, so no base finish-show handling runs for this screen.
    /// </summary>
    protected override void HandleFinishShowAnimation() { }

    public void OnClickRightButton()
    {
        int index = myPenguinData.order;
        index++;
        // UpdatePage hides the right arrow at the highest unlocked order, which keeps the step
        // within 0 to maxUnlockedPenguin.
        SetPenguin(PingusManager.Instance.GetPenguinDataByOrder(index), maxUnlockedPenguin);
    }

    public void OnClickLeftButton()
    {
        int index = myPenguinData.order;
        index--;
        SetPenguin(PingusManager.Instance.GetPenguinDataByOrder(index), maxUnlockedPenguin);
    }

    public void OnClickPuzzleButton()
    {
        var screen = MenuController.instance.GetScreenById(MenuScreenId.PuzzleCardUI) as PuzzleCardUI;
        screen.SetCategoryPuzzle(myPenguinData.category.categoryId, Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedCategory);
        // This card closes first, then the puzzle screen opens from the bottom as a sub-screen,
        // set to this penguin's category.
        MenuController.instance.GoBack(0.3f);
        MenuController.instance.ShowSubScreen(screen, 0.3f, false, MenuScreen.TransitionAnimation.FromBottomPosition);
    }

    protected void UpdatePage()
    {
        int index = myPenguinData.order;
        // Out-of-range orders only log an error and leave the arrows as they were.
        if (index < 0 || index > maxUnlockedPenguin)
        {
            Debug.LogError("Current order: " + index + ", cant be less than 0, or more than max unlocked penguin: " + maxUnlockedPenguin);

            return;
        }

        if (index == 0)
        {
            leftButton.gameObject.SetActive(false);
        }
        else
        {
            leftButton.gameObject.SetActive(true);
        }
        if (index == maxUnlockedPenguin)
        {
            rightButton.gameObject.SetActive(false);
        }
        else
        {
            rightButton.gameObject.SetActive(true);
        }
    }
}
