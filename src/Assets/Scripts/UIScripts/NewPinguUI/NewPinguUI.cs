/*
 * Drives the screen that announces a newly unlocked penguin. Show finds the penguin at the save's
 * highest unlocked order and loads its large sprite asynchronously. It sets the localized name and
 * description, then fills the row of NewPenguinUIObject slots with the rest of that penguin's
 * category. When the hide animation finishes, the large sprite and every slot's loaded sprite go
 * back to Addressables.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;
using Google2u;

public class NewPinguUI : MenuScreen
{
    public Image pinguImage;
    public Text pinguName;
    public Text pinguDescription;

    public List<NewPenguinUIObject> penguinObjects;
    public Animator newPinguAnimator;

    PingusManager pinguManager;
    PenguinSO currentPinguSO;
    List<PenguinSO> pingusInCurrentCategory;

    const string outAnimationKey = "Out_NewPingulingu";

    public override MenuScreenId ScreenId => MenuScreenId.NewPenguin;

    protected override void HandleStartShowAnimation()
    {
        newPinguAnimator.SetTrigger("restart");
    }

    public override void Show(float animationTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange)
    {
        base.Show(animationTime, animationType);

        // The manager instance is cached on the first Show and reused afterwards.
        if (pinguManager == null)
        {
            pinguManager = PingusManager.Instance;
        }

        currentPinguSO = pinguManager.GetPenguinDataByOrder(Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedPenguinOrder);
        pingusInCurrentCategory = pinguManager.GetPenguinListByCategory(currentPinguSO.category.categoryId);

        SetCurrentPinguAssets();
        SetRemainingPinguAssets();
    }

    protected override void HandleFinishHideAnimation()
    {
        // The main sprite came from the load in SetCurrentPinguAssets, so it is released and
        // cleared before the slots release theirs and the base hide handling runs.
        var spriteToRelease = pinguImage.sprite;
        pinguImage.sprite = null;
        Addressables.ReleaseAsset<Sprite>(spriteToRelease);

        for (int i = 0; i < penguinObjects.Count; i++)
        {
            penguinObjects[i].ReleaseMemory();
        }

        base.HandleFinishHideAnimation();
    }

    private void SetCurrentPinguAssets()
    {
        currentPinguSO.SpriteReference.LoadAsset<Sprite>().Completed += OnFinishLoadingSprite;
        pinguName.text = LocalizeText.GetTextOnRow(currentPinguSO.penguinName);
        pinguDescription.text = LocalizeText.GetTextOnRow(currentPinguSO.penguinDescription);
    }

    private void SetRemainingPinguAssets()
    {
        // Slot i mirrors category entry i, so the category list must hold at least as many
        // penguins as there are slots. Entries up to the current order show their sprite, later
        // ones show the placeholder, and the current one shines. For example, orders 5, 6, 7 and 8
        // with current order 6 show 5 and 6, make slot 1 shine, and leave slots 2 and 3 unknown.
        for (int i = 0; i < penguinObjects.Count; i++)
        {
            PenguinSO pinguToSet;
            if (pingusInCurrentCategory[i].order <= currentPinguSO.order)
            {
                pinguToSet = pingusInCurrentCategory[i];
            }
            else
            {
                pinguToSet = null;
            }

            bool isShining = pingusInCurrentCategory[i].order == currentPinguSO.order;

            penguinObjects[i].SetPinguAssets(pinguToSet, isShining);
        }
    }

    void OnFinishLoadingSprite(IAsyncOperation<Sprite> myLoadedSprite)
    {
        pinguImage.sprite = myLoadedSprite.Result;
    }

    public void PlayOutroAnimation()
    {
        newPinguAnimator.Play(outAnimationKey);
    }

    public void CloseWindow()
    {
        MenuController.instance.GoBack(0.3f);
    }

    public void TakeScreenshot()
    {
        ScreenshotController.instance.ShareScreenShot();
    }
}
