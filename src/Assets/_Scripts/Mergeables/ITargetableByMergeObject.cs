using UnityEngine;

/// <summary>
/// Something a dragged mergeable object can be dropped on
/// </summary>
public interface ITargetableByMergeObject
{
    bool IsTargetable { get; }
    void SetTargeted(bool isTargeted);
    void TryMerge(MergeableObject mergeableObject);
    GameObject gameObject { get; }
}
