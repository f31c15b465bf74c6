/*
 * Button for one penguin in the Pingudex grid. Penguins above the highest unlocked order show
 * unknown text and a shadow, and unlocked ones load their sprite. The highest unlocked one gets
 * lights, a new label and a looping pulse in place of its number. Clicking opens PinguCardUI for
 * this penguin.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;
using DG.Tweening;

public class PingudexPinguButton : MonoBehaviour
{
    [SerializeField] Image penguinImage;
    [SerializeField] Text unknownPenguinText;
    [SerializeField] GameObject shadow;
    [SerializeField] GameObject light;
    [SerializeField] GameObject glowLight;
    PenguinSO myPenguinData;
    [SerializeField] Text idText;

    [SerializeField] Text newPenguinText;

    int maxUnlockedPenguin;

    Sequence scaleSequence;
    Sprite loadedSprite;

    public void SetPenguin(PenguinSO penguinData, int maxUnlockedPenguin)
    {
        myPenguinData = penguinData;
        this.maxUnlockedPenguin = maxUnlockedPenguin;

        // One-based and padded to two digits; for example, id 4 shows as 05.
        idText.text = (myPenguinData.id + 1).ToString("D2");

        if (maxUnlockedPenguin < penguinData.order)
        {
            unknownPenguinText.enabled = true;
            penguinImage.enabled = false;
            shadow.SetActive(true);
        }
        else
        {
            penguinData.SpriteReference.LoadAsset<Sprite>().Completed += (x) =>
            {
                // Each load frees the sprite from the previous SetPenguin call before replacing
                // it.
                if (loadedSprite != null) Addressables.ReleaseAsset<Sprite>(loadedSprite);
                loadedSprite = x.Result;
                penguinImage.sprite = x.Result;
                unknownPenguinText.enabled = false;
                penguinImage.enabled = true;

                if (penguinData.order == maxUnlockedPenguin)
                {
                    // Any earlier pulse is killed and the scale reset, so repeated calls don't
                    // stack sequences.
                    scaleSequence?.Kill();
                    gameObject.transform.localScale = Vector3.one;
                    scaleSequence = DOTween.Sequence();

                    shadow.SetActive(false);
                    light.SetActive(true);
                    glowLight.SetActive(true);
                    newPenguinText.gameObject.SetActive(true);
                    idText.gameObject.SetActive(false);

                    // Scales up to 1.1 over 0.5 seconds and back over 0.5 seconds, looping forever
                    // (-1): one pulse per second.
                    scaleSequence.Append(transform.DOScale(Vector3.one * 1.1f, 0.5f).SetEase(Ease.Linear));
                    scaleSequence.Append(transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.Linear));
                    scaleSequence.SetLoops(-1);
                }
                else
                {
                    shadow.SetActive(true);
                    light.SetActive(false);
                    glowLight.SetActive(false);
                    newPenguinText.gameObject.SetActive(false);
                    idText.gameObject.SetActive(true);

                    // Stops the pulse in case this button was the highest unlocked one on an
                    // earlier call.
                    scaleSequence?.Kill();
                    gameObject.transform.localScale = Vector3.one;
                }
            };
        }
    }

    public void OnClick()
    {
        var screen = MenuController.instance.GetScreenById(MenuScreenId.PiguCardUI) as PinguCardUI;
        // The card is set up before it is shown, so it opens on this penguin.
        screen.SetPenguin(myPenguinData, maxUnlockedPenguin);
        MenuController.instance.ShowSubScreen(MenuScreenId.PiguCardUI, 0.3f, false, MenuScreen.TransitionAnimation.FromBottomPosition);
    }
}
