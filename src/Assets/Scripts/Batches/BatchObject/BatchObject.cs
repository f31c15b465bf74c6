/*
 * Base entry of a scooter batch. It keeps an id and a type, and spawns its view from the pool
 * named by objectPoolKey, which each subclass sets in its constructor. On selection it shrinks the
 * view to zero over 0.001 s, then raises FinishScalingDown and returns the view to that same pool.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class BatchObject : IBatchObjectSelectable
{
    /// <summary>
    /// Index within its batch, set by Batch.GenerateNewBatch; RemoveBatchObjectByID matches on it.
    /// </summary>
    [SerializeField] public int id;

    [SerializeField] public BatchType type;

    public enum BatchType
    {
        Penguin,
        Prize,
        Other
    }

    public delegate void OnFinishScalingDown();
    public event OnFinishScalingDown FinishScalingDown = null;

    private const float timeScaling = 0.001f;

    protected string objectPoolKey = "";
    public BatchObject()
    {
    }

    public void SetID(int _id)
    {
        id = _id;
    }

    public virtual void OnSelect(GameObject batchObject)
    {
        batchObject.transform.DOScale(Vector3.zero, timeScaling).SetEase(Ease.Linear).OnComplete(() => { ScaleFinish(batchObject); });
    }

    private void ScaleFinish(GameObject batchObject)
    {
        FinishScalingDown?.Invoke();

        Singleton<PoolManager>.Instance.Pools[objectPoolKey].Despawn(batchObject);

    }

    public virtual GameObject OnSpawn()
    {
        return Singleton<PoolManager>.Instance.Pools[objectPoolKey].Spawn();
    }
}
