/*
 * Turns a tap on the collectible shown on the scooter into a random batch collectible, a confetti
 * burst at its position and a CollectibleTapped notification, then deselects it.
 */
using Lean.Touch;
using UnityEngine;

public class CollectibleInScooter : LeanSelectableBehaviour
{
    public delegate void OnCollectibleTapped();

    public event OnCollectibleTapped CollectibleTapped;


    protected override void OnSelectUp(LeanFinger finger)
    {
        // Only a tap counts; a drag or press that ends on the object skips straight to the
        // deselect.
        if (finger.Tap)
        {
            BatchController.Instance.GetRandomCollectibleInBatch();
            ParticleManager.instance.GenerateParticle(GlobalData.ParticleKeys.ConfettiFeedbackParticleKey, this.gameObject.transform.position);
            CollectibleTapped?.Invoke();
        }
        GetComponent<LeanSelectable>().Deselect();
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
