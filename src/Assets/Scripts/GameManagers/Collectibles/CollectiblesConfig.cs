/*
 * Asset listing every CollectibleData that can be won; its ids form the pool
 * CollectiblesController draws from.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultCollectible", menuName = "Collectibles Data")]
public class CollectibleSO : ScriptableObject
{
    [SerializeField] public List<CollectibleData> collectibles;
}
