/*
 * Keeps one floati sprite in step with the current skin. The sprite is reapplied when skins load,
 * when a world finishes loading and when any mergeable base unlocks, because those events can put
 * other sprites on it. A premium floati also listens for subscription updates. It shows the
 * premium sprite only while a subscription is initialized and active, and the ghost sprite
 * otherwise.
 */
using UnityEngine;

public class FloatiSkin : MonoBehaviour
{
    public FloatiType floatiType;

    private SpriteRenderer floatiSprite;

    private SkinsController skinsController;

    private void Start()
    {
        skinsController = SkinsController.instance;

        floatiSprite = GetComponent<SpriteRenderer>();

        skinsController.SkinsLoaded += ChangeFloatiSprite;
        // The floaties take the world's sprite when the world loads and when one unlocks: the skin goes back on
        GameDataManager.OnEndLoadingWorld += ChangeFloatiSprite;
        MergeableBase.OnUnlocked += OnBaseUnlocked;

        // Only the premium type subscribes to subscription updates; the other types never read
        // subscription state.
        if (floatiType == FloatiType.PremiumFloati)
            SubscriptionsController.Instance.OnSubscriptionUpdateData += OnSubscriptionUpdate;
    }

    private void OnDestroy()
    {
        skinsController.SkinsLoaded -= ChangeFloatiSprite;
        GameDataManager.OnEndLoadingWorld -= ChangeFloatiSprite;
        MergeableBase.OnUnlocked -= OnBaseUnlocked;
        SubscriptionsController.Instance.OnSubscriptionUpdateData -= OnSubscriptionUpdate;
    }

    private void OnBaseUnlocked(MergeableBase unlockedBase)
    {
        ChangeFloatiSprite();
    }

    private void ChangeFloatiSprite()
    {
        // The enum value picks which of the skin's six sprites this renderer uses; for example,
        // Floati3 takes floati3Sprite. A value outside the listed cases leaves the sprite
        // unchanged.
        switch (floatiType)
        {
            default:
                return;
            case FloatiType.Floati1:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati1Sprite;
                break;
            case FloatiType.Floati2:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati2Sprite;
                break;
            case FloatiType.Floati3:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati3Sprite;
                break;
            case FloatiType.Floati4:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati4Sprite;
                break;
            case FloatiType.Floati5:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati5Sprite;
                break;
            case FloatiType.Floati6:
                floatiSprite.sprite = skinsController.CurrentSkinSO.floati6Sprite;
                break;
            case FloatiType.PremiumFloati:
                OnSubscriptionUpdate();
                break;
        }
    }

    /// <summary>
    /// Both flags must be true, so until the subscription controller is initialized even an active
    /// subscriber sees the ghost sprite.
    /// </summary>
    void OnSubscriptionUpdate()
    {
        if (SubscriptionsController.Instance.Initialized && SubscriptionsController.Instance.IsActiveSubscription)
        {
            floatiSprite.sprite = skinsController.CurrentSkinSO.premiumFloatiSprite;
        }
        else
        {
            floatiSprite.sprite = skinsController.CurrentSkinSO.ghostFloatiSprite;
        }
    }

    public enum FloatiType
    {
        Floati1,
        Floati2,
        Floati3,
        Floati4,
        Floati5,
        Floati6,
        PremiumFloati
    }
}
