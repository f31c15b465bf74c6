/*
 * One penguin riding in the scooter row. SetBatchObject links it to a batch entry, shows the
 * puzzle-piece badge and loads the penguin sprite by order. A tap while the grid has a free base
 * plays a sound, notifies the controller, disables the collider, shows a coin particle and hands
 * the selection to the batch entry. When that entry finishes scaling down, ScooterHide reports it
 * and the sprite is released. A tap while the grid is full shakes the object and counts toward the
 * controller's tooltip.
 */
using Google2u;
using Lean.Touch;
using DG.Tweening;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;
using UnityEngine.UI;
using Random = System.Random;

public class ScooterObject : LeanSelectableBehaviour
{
    public delegate void OnScooterObjectHide(BatchObject batchObject, ScooterObject scooterObject);

    public event OnScooterObjectHide ScooterHide;

    public delegate void OnScooterTapped(ScooterObject scooterObject);

    public event OnScooterTapped ScooterTapped;

    public GameObject puzzlePieceObject;

    public Transform positionToSpawnCoinParticle;

    /// <summary>
    /// Batch entry this object stands for; set by SetBatchObject and read for its type and penguin
    /// data on tap.
    /// </summary>
    private BatchObject referencedBatchObject;

    /// <summary>
    /// Scale restored every time the object is disabled.
    /// </summary>
    public Vector3 originalScale;

    [SerializeField] private SpriteRenderer mySpriteRenderer;

    /// <summary>
    /// Current shake tween, kept so a new tap can finish it before starting another.
    /// </summary>
    private Tweener shakeTween;

    /// <summary>
    /// Removes the scale-end handler and resets the scale, so the next SetBatchObject starts from a
    /// single subscription and the stored scale.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        
        if (referencedBatchObject != null)
        {
            referencedBatchObject.FinishScalingDown -= OnBatchObjectScaleEnd;
        }

        gameObject.transform.localScale = originalScale;
    }

    public void SetBatchObject(BatchObject batchObject)
    {
        referencedBatchObject = batchObject;
        referencedBatchObject.FinishScalingDown += OnBatchObjectScaleEnd;

        SetScooterObjectSprite(batchObject);

        // Re-enables the collider that an earlier tap turned off.
        if (GetComponent<BoxCollider2D>() != null)
        {
            GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Reports the hide first, then releases the loaded sprite.
    /// </summary>
    private void OnBatchObjectScaleEnd()
    {
        ScooterHide?.Invoke(referencedBatchObject, this);
        
        var spriteToRemove = mySpriteRenderer.sprite;
        mySpriteRenderer.sprite = null;
        Addressables.ReleaseAsset(spriteToRemove);
    }

    /// <summary>
    /// Only penguin entries get a sprite or a badge; the badge reads "x2", "x3" and so on for more
    /// than one piece, and is blank for one.
    /// </summary>
    private void SetScooterObjectSprite(BatchObject batchObject)
    {
        BatchObject.BatchType batchType = batchObject.type;
        if (batchType == BatchObject.BatchType.Penguin)
        {
            PenguinBatchObject penguinBatchObject = batchObject as PenguinBatchObject;
            if (penguinBatchObject.hasPuzzlePiece)             
            {
                puzzlePieceObject.SetActive(true);
                if (penguinBatchObject.puzzlePieceCount > 1)
                {
                    puzzlePieceObject.GetComponentInChildren<Text>().text =  "x"+ penguinBatchObject.puzzlePieceCount;
                }
                else
                {
                    puzzlePieceObject.GetComponentInChildren<Text>().text = "";
                }
            }
            
            // The sprite comes from the penguin data matching the entry's order and arrives
            // asynchronously.
            Singleton<PingusManager>.Instance.GetPenguinDataByOrder(penguinBatchObject.order).SpriteReference
                .LoadAsset<Sprite>().Completed += OnFinishLoadingSprite;;
        }
    }

    private void OnFinishLoadingSprite(IAsyncOperation<Sprite> myLoadedSprite)
    {
        mySpriteRenderer.sprite = myLoadedSprite.Result;
    }

    protected override void OnSelectUp(LeanFinger finger)
    {
        // Only taps on penguin entries act, and every release ends in a deselect.
        if (finger.Tap && referencedBatchObject.type == BatchObject.BatchType.Penguin)
        {
            PenguinBatchObject penguinBatchObject = referencedBatchObject as PenguinBatchObject;

            // With a free base the penguin can leave the scooter; without one the tap is refused
            // with a shake.
            if (MergeGridController.Instance.HasAvailableBase)
            {
                if (penguinBatchObject.hasPuzzlePiece)
                {
                    AudioController.instance.PlaySound("tap_puzzle");
                }
                else
                {
                    PlayTapSound();
                }
                ScooterTapped?.Invoke(this);

                
                // With the collider off, the object cannot be tapped again while it leaves.
                if (GetComponent<BoxCollider2D>() != null)
                {
                    GetComponent<BoxCollider2D>().enabled = false;
                }

                var particle = ParticleManager.instance.GenerateParticle(GlobalData.ParticleKeys.PinguCoinParticleKey,
                    positionToSpawnCoinParticle.position, Vector3.one);

                // The coin text shows the penguin price, multiplied by the subscription's coin
                // multiplier while one is active; price 50 with multiplier 2 shows 100.
                if (SubscriptionsController.Instance.Initialized && SubscriptionsController.Instance.IsActiveSubscription)
                {
                    particle.GetComponentInChildren<PinguCoinParticle>().SetAmountText(penguinBatchObject.penguinPrice * SubscriptionsController.Instance.mySubscriptionData.CoinsMultiplier);
                }
                else
                {
                    particle.GetComponentInChildren<PinguCoinParticle>().SetAmountText(penguinBatchObject.penguinPrice);
                }
                
                if (penguinBatchObject != null) penguinBatchObject.OnSelect(gameObject);

                puzzlePieceObject.SetActive(false);
            }
            else
            {
                // Completing the previous shake snaps it to its end before the new one starts.
                shakeTween?.Complete();
                shakeTween = gameObject.transform
                    .DOShakePosition(0.2f, Vector3.right * 0.1f, 15).SetEase(Ease.OutElastic).OnComplete(OnCompleteShake);

                MotorScooterController.instance.HandleTapFullGridEvent();
            }
        }

        GetComponent<LeanSelectable>().Deselect();
    }
    private void PlayTapSound()
    {
        // Random.Range with int bounds excludes the maximum, so this picks one of five sounds,
        // bth1 to bth5.
        int tapIndex = UnityEngine.Random.Range(1, 6);
        string tapSound = "bth" + tapIndex;
        AudioController.instance.PlaySound(tapSound);
    }
    private void OnCompleteShake()
    {
        shakeTween = null;
    }
    protected override void OnDeselect()
    {
        base.OnDeselect();
    }

    protected override void OnSelect(LeanFinger finger)
    {
        base.OnSelect(finger);
    }
}
