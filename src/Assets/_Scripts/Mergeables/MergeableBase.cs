/*
 * A board slot that holds at most one mergeable object, keeps its state in a save record and
 * handles objects dropped on it. When a dragged object is released over it, TryMerge does one of
 * three things: it merges two matching objects, it swaps the objects of two occupied slots, or it
 * moves the object into this slot if the slot is empty. SetMergeableObject and Release keep the
 * record's hasMergeable, order and type in step with handledObject, and they raise OnOccuped or
 * OnReleased. Premium slots check the subscription controller before they accept a target or
 * report being freed. MergeObjects must run before FinishMerge, because FinishMerge reads the pair
 * that MergeObjects stores.
 */
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
 
public abstract class MergeableBase : LeanSelectableBehaviour, ITargetableByMergeObject
{
    public delegate void MergeBaseEvent(MergeableBase mergeableBase);
    
    public Color defaultColor;
    public Color targetedColor;
    public Color buyingColor;
    public Sprite defaultSprite;
    public Sprite onSaleSprite;
    public SpriteRenderer spriteRenderer;
    
    public MergeBaseEvent OnOccuped;
    public MergeBaseEvent OnReleased;
    /// <summary>
    /// Static, so every base shares one subscriber list. It is raised only from BuyBase.
    /// </summary>
    public static MergeBaseEvent OnUnlocked;

    [SerializeField] protected MergeableObject handledObject;
    [SerializeField] protected Transform localBasePosition;
    [SerializeField] protected Transform localLeftMergePosition;
    [SerializeField] protected Transform localRightMergePosition;
    [SerializeField] protected Animator animator;
    [SerializeField] protected Text orderText;

    /// <summary>
    /// Set by MergeObjects and cleared by FinishMerge. They hold the merging pair while the
    /// animation plays, so FinishMerge needs a MergeObjects call before it.
    /// </summary>
    private MergeableObject LeftMergeable;
    private MergeableObject RightMergeable;
    
    
    [SerializeField] private SaveGame.MergeBaseData saveData;

    public abstract void Spawn(int order, SpawnType spawnType, MergeableType mergeableType, PuzzlePiecesContainer puzzleContainer = null);
    public abstract void Init(Sprite mySprite, SaveGame.MergeBaseData saveData);

    /// <summary>
    /// The held object is only highlighted when it is not itself being dragged. The slot tint
    /// changes in both cases.
    /// </summary>
    public void SetTargeted(bool isTargeted)
    {
        if (handledObject != null && !handledObject.isSelected)
        {
            handledObject.SetTargeted(isTargeted);
        }
        
        if (isTargeted)
            spriteRenderer.color = targetedColor;
        else
            spriteRenderer.color = defaultColor;
    }

    /// <summary>
    /// If the slot is empty, OnReleased is raised so listeners count it as a free slot. A bought
    /// slot that already holds an object is not reported as free.
    /// </summary>
    public void BuyBase()
    {
        SaveData.bought = true;
        if (!SaveData.hasMergeable)
        {
            OnReleased?.Invoke(this);
        }
        spriteRenderer.sprite = defaultSprite;
        spriteRenderer.enabled = true;
        OnUnlocked?.Invoke(this);
    }

    /// <summary>
    /// Raises OnOccuped even when the slot is empty, so listeners stop treating an unbought slot as
    /// free.
    /// </summary>
    public void RefundBase()
    {
        SaveData.bought = false;
        spriteRenderer.sprite = onSaleSprite;
        spriteRenderer.enabled = true;
        OnOccuped?.Invoke(this);
        Debug.Log("Refund base: " + gameObject.name);
    }

    public void TryMerge(MergeableObject mergeActor)
    {
        if (handledObject != null)
        {
            if (handledObject.CanMerge(mergeActor))
            {
                MergeObjects(mergeActor);
                return;
            }

            // When the slots differ and cannot merge, they swap. A premium source slot swaps only
            // with an active subscription. Otherwise nothing changes here and the dragged object
            // keeps its baseReference.
            if (!mergeActor.baseReference.SaveData.isPremium)
            {
                SwitchMergeableBases(mergeActor.baseReference);
            }
            else
            {
                if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
                {
                    SwitchMergeableBases(mergeActor.baseReference);
                }
            }
        }
        else
        {
            // For an empty slot, the source slot is cleared and this slot adopts the object, which
            // also repoints the object's baseReference here.
            mergeActor.baseReference.Release();
            SetMergeableObject(mergeActor);
        }
    }

    /// <summary>
    /// Order of checks: premium without an active subscription is false. A bought empty slot is
    /// true. A bought occupied slot defers to the held object. An unbought slot is false.
    /// </summary>
    public virtual bool IsTargetable
    {
        get
        {
            if (SaveData.isPremium)
            {
                if (!Singleton<SubscriptionsController>.Instance.Initialized || !Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
                {
                    return false;
                }
            }
            
            if (SaveData.bought && !SaveData.hasMergeable)
            {
                return true;
            }

            if (SaveData.bought && SaveData.hasMergeable && handledObject.IsTargetable)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// The held object goes left and the incoming one goes right. SetBasePosition clears each
    /// object's baseReference, so FollowBase moves them to the merge anchors instead of a slot.
    /// handledObject and hasMergeable stay unchanged here.
    /// </summary>
    protected virtual void MergeObjects(MergeableObject otherMergeable)
    {
        LeftMergeable = handledObject;
        RightMergeable = otherMergeable;
        
        otherMergeable.baseReference.Release();

        LeftMergeable.SetBasePosition(LeftMergePosition);
        RightMergeable.SetBasePosition(RightMergePosition);

        LeftMergeable.AnimateMerge();
        RightMergeable.AnimateMerge();
        
        animator.SetTrigger(GlobalData.AnimatorParameters.GetId("merge"));
    }

    /// <summary>
    /// Example: two order-2 objects give a new order-3 object. The spawn uses the saved type, and
    /// only after that are both originals despawned.
    /// </summary>
    public void FinishMerge()
    {
        int newOrder = LeftMergeable.Order + 1;
        Spawn(newOrder, SpawnType.ByMerge, SaveData.mergeableType);
        LeftMergeable.Despawn(DespawnType.ByMerge);
        RightMergeable.Despawn(DespawnType.ByMerge);

        LeftMergeable = null;
        RightMergeable = null;
    }

    protected virtual void SwitchMergeableBases(MergeableBase otherBase)
    {
        // Cached because SetMergeableObject overwrites handledObject before the other slot
        // receives the old object.
        MergeableObject previousObject = handledObject;
        SetMergeableObject(otherBase.handledObject);
        otherBase.SetMergeableObject(previousObject);

        // Both objects are locked out of selection while they animate, because
        // AnimateSwitchPosition disables their colliders.
        handledObject.AnimateSwitchPosition();
        otherBase.handledObject.AnimateSwitchPosition();
    }

    /// <summary>
    /// The argument must be non-null, since its baseReference is assigned right away. The label
    /// shows Order + 1, so order 0 displays "1".
    /// </summary>
    public void SetMergeableObject(MergeableObject newMergeableObject)
    {
        handledObject = newMergeableObject;
        handledObject.baseReference = this;

        if (orderText != null)
            orderText.text = (newMergeableObject.Order + 1) + "" ;
        
        SaveData.hasMergeable = true;
        SaveData.mergeableOrder = newMergeableObject.Order;
        SaveData.mergeableType = newMergeableObject.MergeableType;
        OnOccuped?.Invoke(this);
    }

    /// <summary>
    /// The record is reset to defaults (order 0, Character). Release does not touch the object it
    /// held.
    /// </summary>
    public virtual void Release()
    {
        handledObject = null;

        if (orderText != null)
            orderText.text = "";
        
        SaveData.hasMergeable = false;
        SaveData.mergeableOrder = 0;
        SaveData.mergeableType = MergeableType.Character;

        // A premium slot whose initialized subscription is inactive stays silent, so listeners do
        // not treat it as free. If the controller is not initialized, the event still fires.
        if (SaveData.isPremium)
        {
            if (Singleton<SubscriptionsController>.Instance.Initialized &&
                !Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
            {
                return;
            }
        }

        OnReleased?.Invoke(this);
    }

    /// <summary>
    /// Only a visible, unbought slot reacts. A tap on it opens the VIP pass screen.
    /// </summary>
    protected override void OnSelectUp(LeanFinger finger)
    {
        if (SaveData.bought || !spriteRenderer.enabled)
        {
            return;
        }

        if (finger.Tap)
        {
            MenuController.instance.ShowScreen(MenuScreenId.VipPassUI, 0.3f);
        }
    }

    /// <summary>
    /// Adds the anchor's localPosition as a world-space offset, which ignores this transform's
    /// rotation and scale.
    /// </summary>
    public Vector3 BasePosition => transform.position + localBasePosition.transform.localPosition;
    public Transform RightMergePosition => localRightMergePosition;
    public Transform LeftMergePosition => localLeftMergePosition;

    /// <summary>
    /// Writes such as SaveData.bought = true change the stored record directly. Assigning a record
    /// that has hasMergeable set respawns its object with SpawnType.ByDefault.
    /// </summary>
    public SaveGame.MergeBaseData SaveData
    {
        get { return saveData; }
        set
        {
            saveData = value;
            if (saveData.hasMergeable)
            {
                Spawn(saveData.mergeableOrder, SpawnType.ByDefault, saveData.mergeableType);
            }
        }
    }

    GameObject ITargetableByMergeObject.gameObject => base.gameObject;
}
