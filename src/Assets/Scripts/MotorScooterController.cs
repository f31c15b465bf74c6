/*
 * Drives the scooter that carries the current batch. Once BatchController has loaded its data,
 * each batch arrival takes a scooter from the pool at the spawn point, parents one object per
 * batch entry plus a rope mask onto it in a row, and tweens it to the end point. Hides and taps
 * reported by the row objects shrink the row, update the remaining count and remove the entry from
 * the batch. An empty batch sends the scooter out along x, despawns it and, if the batch has
 * entries again, spawns the next one half a second later. A tooltip appears after repeated taps
 * while the grid is full.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MotorScooterController : MonoBehaviour
{
    public delegate void MotorScooterEvent();

    public event MotorScooterEvent OnMotorScooterFinishArrive;

    public event MotorScooterEvent OnMotorScooterFinishExit;

    /// <summary>
    /// Set in Awake; ScooterObject reaches this controller through it to report taps while the grid
    /// is full.
    /// </summary>
    public static MotorScooterController instance;
    
    /// <summary>
    /// Key into PoolManager.Pools used both to spawn and to despawn the scooter.
    /// </summary>
    public string motorScooterKey = "MotorScooter";
    
    public Vector2 motorScooterSpawnPoint;
    /// <summary>
    /// Arrival target. The exit moves along x only, to the absolute value of the spawn point's x,
    /// so y keeps the end point's value.
    /// </summary>
    public Vector2 motorScooterEndPoint;

    /// <summary>
    /// Seconds for both the arrival tween and the exit tween.
    /// </summary>
    public float scooterTime = 2;
    /// <summary>
    /// Seconds a row object takes to slide into its new slot after another one leaves.
    /// </summary>
    public float scooterObjectTime = 0.5f;
    /// <summary>
    /// Delay before the arrival tween and its sound, used on every spawn except the first after
    /// data load.
    /// </summary>
    public float scooterDelay = 2f;
    /// <summary>
    /// Per-slot step of the row: x is added once per object, so slot i (from 0) sits at (i+1)*x; y
    /// is the shared row height.
    /// </summary>
    public Vector2 batchObjectOffset;

    private GameObject motorScooterObject;
    /// <summary>
    /// Row objects in slot order: entry i is placed at slot i, and the last entry sits next to the
    /// rope mask.
    /// </summary>
    private List<ScooterObject> scooterObjectList = new List<ScooterObject>();
    private BatchController batchController;
    private GameObject ropeMask;
    
    private readonly string ropeMaskKey = "RopeMask";

    /// <summary>
    /// True when the tapped object was the last in the row, so the rope mask already moved inward
    /// on the tap and ChangeScootersPositions must leave it where it is.
    /// </summary>
    private bool hasRopeChangePosition;

    private Text remainingPenguinsText;

    private GameObject collectibleOnScooterObject;

    /// <summary>
    /// True only between the end of the arrival tween and the start of the exit.
    /// </summary>
    public bool IsArrived { get; set; }

    
    /// <summary>
    /// While the exit tween runs, SpawnMotorScooter ignores BatchArrived; DespawnMotorScooter then
    /// spawns the next scooter itself if the batch has entries.
    /// </summary>
    private bool isGoingAway;

    private ToolTip motorScooterTooltip;

    /// <summary>
    /// True until the first scooter spawns, so the first arrival skips scooterDelay; also cleared
    /// when the loaded batch starts empty.
    /// </summary>
    private bool isStarting;

    private Animator motorScooterAnimator;

    /// <summary>
    /// Name of the child object under the scooter that shows the collectible.
    /// </summary>
    private const string collectibleInScooterHeadKey = "CollectibleNotification";

    private const string IdleMotorScooterAnimation = "seal_idle";
    private const string PickUpMotorScooterAnimation = "seal_pickupreward";

    /// <summary>
    /// Only DataLoaded is hooked here; the batch events are attached in its handler, so no spawn
    /// reads CurrentBatch before the data is loaded.
    /// </summary>
    private void Awake()
    {
        instance = this;
        batchController = BatchController.Instance;
        batchController.DataLoaded += OnBatchControllerDataLoaded;
        isStarting = true;
        IsArrived = false;
    }

    /// <summary>
    /// Hooks the batch events, then spawns the first scooter after 0.5 s if the loaded batch has
    /// entries; with an empty batch isStarting is cleared so the next arrival waits scooterDelay.
    /// </summary>
    private void OnBatchControllerDataLoaded()
    {
        batchController.BatchArrived += SpawnMotorScooter;
        batchController.BatchEmpty += OnEmptyBatch;

        if (!batchController.CurrentBatch.IsEmpty())
        {
            Invoke(nameof(SpawnMotorScooter), 0.5f);
        }
        else
        {
            isStarting = false;
        }
    }

    /// <summary>
    /// Starts the exit: IsArrived drops at once and isGoingAway blocks new spawns until the tween
    /// ends. If no scooter exists, the null-conditional skips both the tween and its completion
    /// callback.
    /// </summary>
    private void OnEmptyBatch()
    {
        isGoingAway = true;
        IsArrived = false;
        PlayLeaveSound();
        
        motorScooterObject?.transform.DOMoveX(Mathf.Abs(motorScooterSpawnPoint.x), scooterTime).SetEase(Ease.Linear).OnComplete(
        ()=>
        {
            DespawnMotorScooter();
        });
    }

    /// <summary>
    /// Raises the exit event before returning scooter and rope mask to their pools, and clears
    /// isGoingAway so that the delayed spawn below, or a later BatchArrived, is accepted.
    /// </summary>
    private void DespawnMotorScooter()
    {
        OnMotorScooterFinishExit?.Invoke();
        Singleton<PoolManager>.Instance.Pools[motorScooterKey].Despawn(motorScooterObject);
        Singleton<PoolManager>.Instance.Pools[ropeMaskKey].Despawn(ropeMask);
        isGoingAway = false;
        
        if (!batchController.CurrentBatch.IsEmpty())
        {
            Invoke(nameof(SpawnMotorScooter), 0.5f);
        }
    }
    
    private void SpawnMotorScooter()
    {
        if(isGoingAway) return;
        
        motorScooterObject = Singleton<PoolManager>.Instance.Pools[motorScooterKey].Spawn(motorScooterSpawnPoint, Quaternion.identity);

        if (!Singleton<CollectiblesController>.Instance.HasAllCollectibles())
        {
            // The batch decides whether a collectible rides on this scooter, and the animation
            // state follows that choice.
            bool showCollectibleIdle = batchController.CurrentBatch.spawnCollectibleInScooter;
            motorScooterAnimator = motorScooterObject.GetComponent<Animator>();
            collectibleOnScooterObject = motorScooterObject.transform.Find(collectibleInScooterHeadKey).gameObject;
            collectibleOnScooterObject.SetActive(showCollectibleIdle);
            if (showCollectibleIdle)
            {
                motorScooterAnimator.Play(PickUpMotorScooterAnimation);
            }
            else
            {
                motorScooterAnimator.Play(IdleMotorScooterAnimation);
            }
            // Removing before adding leaves exactly one subscription, even when the pool hands
            // back a scooter whose collectible was already hooked.
            collectibleOnScooterObject.GetComponent<CollectibleInScooter>().CollectibleTapped -= OnCollectibleOnScooterTapped;
            collectibleOnScooterObject.GetComponent<CollectibleInScooter>().CollectibleTapped += OnCollectibleOnScooterTapped;
        }
        
        // Both lookups return the first matching component among the scooter's children.
        remainingPenguinsText = motorScooterObject.GetComponentInChildren<Text>();
        motorScooterTooltip = motorScooterObject.GetComponentInChildren<ToolTip>();
        SpawnBatchObjects();

        // The first spawn moves at once. Later spawns wait scooterDelay, and the arrive sound is
        // invoked with that same delay so it starts with the tween.
        if (isStarting)
        {
            isStarting = false;
            motorScooterObject.transform.DOMove(motorScooterEndPoint, scooterTime).SetEase(Ease.Linear).SetDelay(0).OnComplete(OnScooterArrived);
            PlayArriveSound();
        }
        else
        {
            Invoke(nameof(PlayArriveSound), scooterDelay);
            motorScooterObject.transform.DOMove(motorScooterEndPoint, scooterTime).SetEase(Ease.Linear).SetDelay(scooterDelay).OnComplete(OnScooterArrived);
        }
    }

    private void PlayArriveSound()
    {
        AudioController.instance.PlaySound("moto_enter");
    }
    
    private void PlayLeaveSound()
    {
        AudioController.instance.PlaySound("moto_leave");
    }

    /// <summary>
    /// Slot i gets localPosition (x*(i+1), y) from batchObjectOffset; with offset (0.8, 0.2) and
    /// three entries, x is 0.8, 1.6 and 2.4. The rope mask then takes the last slot used, or (0,0)
    /// when the batch has no entries.
    /// </summary>
    private void SpawnBatchObjects()
    {
        Vector2 objPosition = Vector2.zero;
        float xPosition = batchObjectOffset.x;

        foreach (var batchObject in batchController.CurrentBatch.BatchData)
        {
            // The spawned object is reparented under the scooter so it travels with it.
            GameObject dataObject = batchObject.OnSpawn();

            dataObject.transform.SetParent(motorScooterObject.transform);

            objPosition.y = batchObjectOffset.y;
            objPosition.x = xPosition;

            dataObject.transform.localPosition = objPosition;

            var scooterObj = dataObject.GetComponent<ScooterObject>();

            dataObject.GetComponent<ScooterObject>()?.SetBatchObject(batchObject);

            scooterObjectList.Add(dataObject.GetComponent<ScooterObject>());

            xPosition += batchObjectOffset.x;

            // The controller learns of hides and taps only through these two events.
            scooterObj.ScooterHide += OnScooterObjectHide;
            scooterObj.ScooterTapped += OnScooterTapped;
        }

        remainingPenguinsText.text = scooterObjectList.Count.ToString();
        
        ropeMask = Singleton<PoolManager>.Instance.Pools[ropeMaskKey].Spawn();
        ropeMask.transform.SetParent(motorScooterObject.transform);
        ropeMask.transform.localPosition = objPosition;
    }

    /// <summary>
    /// Runs once a row object has finished scaling down: it drops the object from the row and its
    /// entry from the batch, updates the count and closes the gap.
    /// </summary>
    private void OnScooterObjectHide(BatchObject batchObject, ScooterObject scooterObject)
    {
        scooterObject.ScooterHide -= OnScooterObjectHide;
        scooterObjectList.Remove(scooterObject);
        batchController.RemoveBatch(batchObject);
        remainingPenguinsText.text = scooterObjectList.Count.ToString();
        
        ChangeScootersPositions(scooterObject);
    }

    /// <summary>
    /// Runs on the tap, before the object leaves. If it is the last in the row, the rope mask jumps
    /// one slot inward at once, e.g. from x 2.4 to 1.6 with step 0.8.
    /// </summary>
    private void OnScooterTapped(ScooterObject scooterObject)
    {
        if(scooterObject == scooterObjectList.Last())
        {
            Vector3 objPosition = scooterObject.transform.localPosition;
            objPosition.x -= batchObjectOffset.x;
            ropeMask.transform.localPosition = objPosition;
            hasRopeChangePosition = true;
        }
        else
        {
            hasRopeChangePosition = false;
        }
    }
    
    /// <summary>
    /// Re-packs the remaining objects into slots 1..n. After the loop xPosition is one step past
    /// the last slot, so one step back gives the mask the last slot: two objects with step 0.8 sit
    /// at 0.8 and 1.6, and the mask moves to 1.6.
    /// </summary>
    private void ChangeScootersPositions(ScooterObject scooterObject)
    {
        float xPosition = batchObjectOffset.x;
        for (int i = 0; i <= scooterObjectList.Count - 1; i++)
        {
            scooterObjectList[i].transform.DOLocalMoveX(xPosition, scooterObjectTime);
            xPosition += batchObjectOffset.x;
        }

        if (!hasRopeChangePosition)
        {
            xPosition -= batchObjectOffset.x;
            ropeMask.transform.DOLocalMoveX(xPosition, scooterObjectTime);
        }
    }

    /// <summary>
    /// One-shot: unsubscribes, hides the collectible and returns the scooter to idle;
    /// SpawnMotorScooter hooks it again on the next spawn.
    /// </summary>
    private void OnCollectibleOnScooterTapped()
    {
        collectibleOnScooterObject.GetComponent<CollectibleInScooter>().CollectibleTapped -= OnCollectibleOnScooterTapped; 
        collectibleOnScooterObject.SetActive(false);
        motorScooterAnimator.Play(IdleMotorScooterAnimation);
    }

    /// <summary>
    /// Completion callback of the arrival tween, so IsArrived is already true when listeners
    /// receive the event.
    /// </summary>
    private void OnScooterArrived()
    {
        IsArrived = true;

        OnMotorScooterFinishArrive?.Invoke();
    }


    /// <summary>
    /// Taps counted while the grid has no free base; reset only when the tooltip hides.
    /// </summary>
    private int clickCounter;
    private bool showing;

    /// <summary>
    /// While no tooltip is showing, each call counts one tap; from the third tap the tooltip
    /// starts, and showing stops the counting until OnHideTooltip runs.
    /// </summary>
    public void HandleTapFullGridEvent()
    {
        if (!showing)
        {
            clickCounter++;
            if (clickCounter >= 3)
            {
                StartCoroutine(ShowTooltipAnimation());
            }
        }
    }

    /// <summary>
    /// Shows the tooltip, waits two seconds, then hides it; the hide callback unsubscribes itself
    /// and resets the counter.
    /// </summary>
    private IEnumerator ShowTooltipAnimation()
    {
        motorScooterTooltip.OnHideTooltip += OnHideTooltip;
        showing = true;
        motorScooterTooltip.ShowToolTip(1);

        yield return new WaitForSeconds(2);

        motorScooterTooltip.HideToolTip(1);
    }

    private void OnHideTooltip()
    {
        motorScooterTooltip.OnHideTooltip -= OnHideTooltip;
        clickCounter = 0;
        showing = false;
    }
}
