/*
 * Grid base that holds a penguin. Init chooses what the base sprite shows from its save data, and
 * Spawn plays a merge or creation particle at the base before handing the penguin to
 * PingusManager. A premium base shows its own sprite only while a subscription is active and
 * initialized. Otherwise it stays hidden or shows the on-sale sprite, depending on how many bases
 * are unlocked, and listens for unlocks so it can switch when the count reaches ten.
 */
using UnityEngine;

public class PinguBase : MergeableBase
{
    public override void Init(Sprite mySprite, SaveGame.MergeBaseData saveData)
    {
        defaultSprite = mySprite;
        SaveData = saveData;

        if (SaveData.isPremium)
        {
            if (SubscriptionsController.Instance.Initialized &&SubscriptionsController.Instance.IsActiveSubscription)
            {
                spriteRenderer.sprite = defaultSprite;
                spriteRenderer.enabled = true;
            }
            else
            {
                // With fewer than ten unlocked bases the premium base is invisible; at ten or more
                // it shows as on sale.
                if (MergeGridController.Instance.UnlockedBasesCount < 10)
                {
                    spriteRenderer.sprite = null;
                    spriteRenderer.enabled = false;
                }
                else
                {
                    spriteRenderer.sprite = onSaleSprite;
                    spriteRenderer.enabled = true;
                }
            
                // A premium base saved as bought is refunded whenever this branch runs, including
                // when the subscription controller is not yet initialized.
                if (SaveData.bought)
                {
                    RefundBase();
                }
            }
            
            OnUnlocked += OnPinguBaseUnlocked;
        }
        else
        {
            if (SaveData.bought)
            {
                spriteRenderer.sprite = defaultSprite;
                spriteRenderer.enabled = true;
            }
            else
            {
                spriteRenderer.sprite = null;
                spriteRenderer.enabled = false;
            }
        }
    }
    

    public override void Spawn(int order, SpawnType spawnType, MergeableType mergeableType, PuzzlePiecesContainer puzzleContainer = null)
    {
        switch (spawnType)
        {
            case SpawnType.ByMerge:
                ParticleManager.instance.GenerateParticle("merge_particle", BasePosition);
                break;
            case SpawnType.ByCreate:
                ParticleManager.instance.GenerateParticle("spawn_particle", BasePosition);
                break;
            case SpawnType.ByDefault:
                break;
        }

        PingusManager.Instance.SpawnPenguin(order, spawnType, mergeableType, this, puzzleContainer);
    }

    /// <summary>
    /// Only the unlock that brings the count to exactly ten reveals the on-sale sprite; later
    /// unlocks leave the sprite as it is.
    /// </summary>
    private void OnPinguBaseUnlocked(MergeableBase pingubase)
    {
        if (MergeGridController.Instance.UnlockedBasesCount == 10 && !SubscriptionsController.Instance.IsActiveSubscription )
        {
            spriteRenderer.sprite = onSaleSprite;
            spriteRenderer.enabled = true;
        }
    }
}
