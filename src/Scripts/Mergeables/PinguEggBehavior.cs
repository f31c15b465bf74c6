/*
 * Egg on the merge grid. Init stores its data, sets it to zero scale and loads its sprite
 * asynchronously; id and order come from that data, while prices are always zero. It merges only
 * with another egg of the same order. Despawning releases its sprite, returns it to the
 * "pingu_egg" pool and notifies PinguEggsManager.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;
using UnityEngine.UI;

public class PinguEggBehavior : MergeableObject
{
    public int defaultSortingOrder;
    public int selectedSortingOrder = 1;
    
    private EggSO _eggData;

    public void Init(EggSO data)
    {
        _eggData = data;

        spriteRenderer.sortingOrder = defaultSortingOrder;

        transform.localScale = Vector3.zero;

        data.SpriteReference.LoadAsset<Sprite>().Completed += OnFinishLoadingSprite;

        // Order is read from the data stored just above, so this check must stay after the
        // assignment; an egg of order 3 or more ends the gameplay cinematic.
        if (Order >= 3)
        {
            IntroManager.Instance.OnFinishGameplayCinematic();
        }
    }

    private void OnFinishLoadingSprite(IAsyncOperation<Sprite> myLoadedSprite)
    {
        spriteRenderer.sprite = myLoadedSprite.Result;
    }


    public override bool IsTargetable
    {
        get => true;
    }

    public override bool IsDraggable
    {
        get => true;
    }

    public override int Id
    {
        get => EggData.id;
    }

    public override int Order
    {
        get => EggData.order;
    }

    public override int BuyPrice
    {
        get => 0;
    }

    public override int SalePrice
    {
        get => 0;
    }
    public override int EntryPayment
    {
        get => 0;
    }
    public override MergeableType MergeableType
    {
        get => MergeableType.Egg;
    }

    public override bool CanMerge(MergeableObject other)
    {
        PinguEggBehavior pinguBehavior = other as PinguEggBehavior;
        
        // The bound is EggsCount itself: with 4 eggs, orders up to 3 pass.
        if(pinguBehavior != null && pinguBehavior.Order == Order && Order < PinguEggsManager.Instance.EggsCount)
        {
            return true;
        }

        return false;
    }

    public override void Despawn(DespawnType despawnType)
    {
        SetSelected(false);
        SetTargeted(false);

        // The renderer is cleared before the asset it points at is released.
        var spriteToRemove = spriteRenderer.sprite;
        spriteRenderer.sprite = null;
        Addressables.ReleaseAsset(spriteToRemove);
        
        Singleton<PoolManager>.Instance.GetPrefabPool("pingu_egg").Despawn(gameObject);
        PinguEggsManager.Instance.DespawnPenguinEgg(Order, despawnType, MergeableType.Character);
    }

    public override void SetTargeted(bool isTargeted)
    {
        animator.SetBool(GlobalData.AnimatorParameters.GetId("targeted"), isTargeted);
    }

    public override void TryMerge(MergeableObject mergeActor)
    {
    }

    protected override void SetSelected(bool isSelected)
    {
        this.isSelected = isSelected;
        animator.SetBool(GlobalData.AnimatorParameters.GetId("selected"), isSelected);

        if (isSelected)
        {
            spriteRenderer.sortingOrder = selectedSortingOrder;
        }
        else
        {
            spriteRenderer.sortingOrder = defaultSortingOrder;
        }
    }

    protected EggSO EggData
    {
        get
        {
            // Logs an error and returns null if read before Init.
            if (_eggData == null) Debug.LogError("Cant access to PenguinData, is null");

            return _eggData;
        }
    }
}
