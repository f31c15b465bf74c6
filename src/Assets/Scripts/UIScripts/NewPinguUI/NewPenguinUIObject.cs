/*
 * Shows one penguin slot on the new-penguin screen. The slot holds either the penguin's sprite,
 * loaded asynchronously from its Addressables reference, or a placeholder for a penguin not yet
 * reached, plus an optional shining overlay that spins. loadedPenguinSprite records whether the
 * shown sprite came from Addressables, so ReleaseMemory frees only loaded sprites and never the
 * placeholder.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using UnityEngine.ResourceManagement;
using DG.Tweening;

public class NewPenguinUIObject : MonoBehaviour
{
    public Image penguinImage;
    public Image shiningSprite;

    public Sprite unknowPinguSprite;

    bool loadedPenguinSprite;

    public void SetPinguAssets(PenguinSO pinguSO, bool isShining)
    {
        loadedPenguinSprite = false;

        if (pinguSO == null)
        {
            penguinImage.sprite = unknowPinguSprite;
        }
        else
        {
            SetPinguSprite(pinguSO);
        }

        shiningSprite.enabled = isShining;

        // Kills any earlier spin before maybe starting a new one, so repeated calls don't stack
        // tweens. A -360 degree turn over 4 seconds with infinite loops (-1) gives one full linear
        // turn every 4 seconds.
        DOTween.Kill(transform);
        if (isShining)
        {
            transform.DORotate(new Vector3(0, 0, -360), 4, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
        }
    }

    void OnDisable()
    {
        DOTween.Kill(transform);
    }

    void SetPinguSprite(PenguinSO pinguSO)
    {
        pinguSO.SpriteReference.LoadAsset<Sprite>().Completed += OnFinishLoadingSprite;
    }

    void OnFinishLoadingSprite(IAsyncOperation<Sprite> myLoadedSprite)
    {
        penguinImage.sprite = myLoadedSprite.Result;
        loadedPenguinSprite = true;
    }

    public void ReleaseMemory()
    {
        if (loadedPenguinSprite)
        {
            var spriteToRelease = penguinImage.sprite;
            penguinImage.sprite = null;
            Addressables.ReleaseAsset<Sprite>(spriteToRelease);
        }

        loadedPenguinSprite = false;
    }
}
