/*
 * Toggles the button's animator from BatchController events: an empty batch turns the animation on
 * and an arriving batch turns it off. Subscription waits for DataLoaded, then applies the current
 * batch state at once.
 */
using UnityEngine;

public class PenguinStoreButton : MonoBehaviour
{
    public Animator buttonAnimator;


    void Start()
    {
        Singleton<BatchController>.Instance.DataLoaded += SetDelegates;
    }

    void SetDelegates()
    {
        Singleton<BatchController>.Instance.BatchArrived += OnBatchArrived;
        Singleton<BatchController>.Instance.BatchEmpty += OnEmptyBatch;
        if (Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            OnEmptyBatch();
        }
        else
        {
            OnBatchArrived();
        }
    }

    void OnEmptyBatch()
    {
        Animate();
    }
    void OnBatchArrived()
    {
        StopAnimation();
    }

    void Animate()
    {
        buttonAnimator.enabled = true;
    }

    void StopAnimation()
    {
        // A disabled Animator leaves the transform as its last frame posed it, so scale and
        // rotation are reset by hand.
        buttonAnimator.enabled = false;
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.rotation = Quaternion.identity;
    }
}
