/*
 * A mergeable gift box that holds one PenguinSO. It can't be dragged, targeted or merged, and a
 * tap on it plays the open sound and fires the "open" animator trigger. SpawnPenguin asks
 * PingusManager to place the penguin of the stored order on this box's base. FinishOpen returns
 * the box to its pool and reports the removal. Every data-backed property reads through
 * PenguinData, so Init must run first.
 */
using DG.Tweening;
using Lean.Touch;
using UnityEngine;

public class PinguGiftBox : MergeableObject
{
    private PenguinSO penguinData;
    
    //Init
    public void Init(PenguinSO data)
    {
        penguinData = data;
        // The box starts at zero scale; nothing in this class grows it back.
        transform.localScale = Vector3.zero;
    }

    //Open
    public void AnimateOpenGiftbox()
    {
        AudioController.instance.PlaySound("open_pingobox_sound");
        animator.SetTrigger(GlobalData.AnimatorParameters.GetId("open"));
    }

    public void FinishOpen()
    {
        Despawn(DespawnType.ByOpenGiftbox);
    }

    public void SpawnPenguin()
    {
        Singleton<PingusManager>.Instance.SpawnPenguin(penguinData.order, SpawnType.ByOpenGiftbox, MergeableType.Character, baseReference);
    }

    //MergeableObject
    public override int Id { get { return PenguinData.id; } }
    public override int Order { get { return PenguinData.order; } }
    public override int BuyPrice { get { return PenguinData.coinBuyBasePrice; } }
    public override int SalePrice { get { return PenguinData.salePrice; } }
    public override int EntryPayment { get { return PenguinData.entryPayment; } }
    public override MergeableType MergeableType { get { return MergeableType.GiftBox; } }
    public override bool IsTargetable { get { return false; } }
    public override bool IsDraggable { get { return false; } }

    protected override void SetSelected(bool isSelected)
    {
        this.isSelected = isSelected;
    }

    public override void SetTargeted(bool isTargeted)
    {
    }

    public override bool CanMerge(MergeableObject other)
    {
        return false;
    }

    public override void TryMerge(MergeableObject mergeActor)
    {
        ;
    }

    /// <summary>
    /// The object goes back to the "pingu_giftbox" pool before the removal is reported. It is
    /// always reported as MergeableType.GiftBox with the box's penguin order, whatever despawnType
    /// is.
    /// </summary>
    public override void Despawn(DespawnType despawnType)
    {
        Singleton<PoolManager>.Instance.GetPrefabPool("pingu_giftbox").Despawn(gameObject);
        Singleton<PingusManager>.Instance.DespawnPenguin(Order, despawnType, MergeableType.GiftBox);
    }

    protected PenguinSO PenguinData
    {
        get
        {
            // A missing Init only logs here. The null is still returned, so the caller's field
            // access throws.
            if (penguinData == null)
            {
                Debug.LogError("Cant access to PenguinData, is null");
            }
            return penguinData;
        }
    }

    protected override void OnSelect(LeanFinger finger)
    {
        SetSelected(true);
    }

    protected override void OnSelectUp(LeanFinger finger)
    {
        // Only a tap opens the box; a press that ends any other way just deselects.
        if(finger.Tap)
        {
            AnimateOpenGiftbox();
        }
        myLeanSelectable.Deselect();
    }

    protected override void OnDeselect()
    {
        SetSelected(false);
    }
}
