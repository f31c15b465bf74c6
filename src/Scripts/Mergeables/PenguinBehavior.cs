/*
 * Penguin on the merge grid. Init stores its data, sets it to zero scale and loads its sprite
 * asynchronously, and id, order and prices are all read from that data. Selection raises its
 * sorting order and sets animator flags. Despawning releases the loaded sprite, returns the object
 * to the "pingu" pool and notifies PingusManager. Animator speed follows the seagull party, both
 * when initialised and through the party events hooked in Start.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;
using UnityEngine.UI;

public class PinguBehavior : MergeableObject
{
    public int defaultSortingOrder;
    public int partyAnimatorSpeed=3;
    public int normalAnimatorSpeed=1;
    public int selectedSortingOrder=1;

    private void Start()
    {
        // Start runs once per object, so a pooled penguin keeps these handlers across reuse.
        SeagullPartyTrigger.instance.PartyActivated += OnPartyStarted;
        SeagullPartyTrigger.instance.PartyDeactivated += OnPartyEnded;
    }

    private PenguinSO _penguinData;

    public void Init(PenguinSO data)
    {
        _penguinData = data;

        spriteRenderer.sortingOrder = defaultSortingOrder;

        // Starts at zero scale, and the sprite is filled in later by the asynchronous load.
        transform.localScale = Vector3.zero;

        data.SpriteReference.LoadAsset<Sprite>().Completed += OnFinishLoadingSprite;

        // Covers a party that is already running when this penguin is initialised, since the
        // events only report changes.
        if (SeagullPartyTrigger.instance.IsPartyActive)
        {
            animator.speed = partyAnimatorSpeed;
        }
        else
        {
            animator.speed = normalAnimatorSpeed;
        }
    }

    private void OnFinishLoadingSprite(IAsyncOperation<Sprite> myLoadedSprite)
    {
        spriteRenderer.sprite = myLoadedSprite.Result;
    }

    public override void SetTargeted(bool isTargeted)
    {
        animator.SetBool(GlobalData.AnimatorParameters.GetId("targeted"), isTargeted);
    }

    public override bool CanMerge(MergeableObject other)
    {
        PinguBehavior pinguBehavior = other as PinguBehavior;
        
        // Merges only with another penguin of the same order below PenguinsCount - 1; with 10
        // penguins, order 8 can merge and order 9 cannot.
        if(pinguBehavior != null && pinguBehavior.Order == Order && Order < PingusManager.Instance.PenguinsCount - 1)
        {
            return true;
        }

        return false;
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

    public override void Despawn(DespawnType despawnType)
    {
        SetSelected(false);
        SetTargeted(false);

        // The renderer is cleared before the asset it points at is released.
        var spriteToRemove = spriteRenderer.sprite;
        spriteRenderer.sprite = null;
        Addressables.ReleaseAsset(spriteToRemove);

        Singleton<PoolManager>.Instance.GetPrefabPool("pingu").Despawn(gameObject);
        PingusManager.Instance.DespawnPenguin(Order, despawnType, MergeableType.Character);
    }


#region IMergeable implementation

    public override int Id
    {
        get => PenguinData.id;
    }

    public override int Order
    {
        get => PenguinData.order;
    }

    public override int BuyPrice
    {
        get => PenguinData.coinBuyBasePrice;
    }
    public override int SalePrice
    {
        get => PenguinData.salePrice;
    }
    public override int EntryPayment
    {
        get => PenguinData.entryPayment;
    }

    public override MergeableType MergeableType
    {
        get => MergeableType.Character;
    }

    public override bool IsTargetable
    {
        get => true;
    }

    public override bool IsDraggable
    {
        get => true;
    }

#endregion

    protected PenguinSO PenguinData
    {
        get
        {
            // Logs an error but still returns null when read before Init.
            if (_penguinData == null) Debug.LogError("Cant access to PenguinData, is null");

            return _penguinData;
        }
    }
    
    private void OnPartyStarted()
    {
        animator.speed = partyAnimatorSpeed;
    }
    
    private void OnPartyEnded()
    {
        animator.speed = normalAnimatorSpeed;
    }
}
