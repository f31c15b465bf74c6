/*
 * Keeps the saved list of won collectibles and draws new ones from the configured set. Start loads
 * the list and broadcasts the pending count. UnlockRandomCollectible picks an id not yet won,
 * appends it as pending and saves the whole list, then raises CollectiblePending and
 * CollectibleUnlocked. The queries compare the saved list with the configured one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CollectiblesController : Singleton<CollectiblesController>
{
    public delegate void OnCollectiblePending(int pendingCollectibles);

    public delegate void OnCollectibleUnlocked();

    public event OnCollectiblePending CollectiblePending;

    public event OnCollectibleUnlocked CollectibleUnlocked;

    public CollectibleSO collectibleSO;

    /// <summary>
    /// Holds the last drawn id, or -1 when nothing was left to draw.
    /// </summary>
    private int CurrentCollectibleIndexDiscovered { get; set; }

    private List<Collectible> collectibles;

    private void Start()
    {
        this.collectibles = SaveManager.Instance.LoadCollectibles();
        this.CollectiblePending?.Invoke(this.GetPendingCollectibles());
    }

    private void UnlockCollectible(int collectibleIndex, bool _isPending = true)
    {
        Collectible collectible = new Collectible()
        {
            collectibleId = collectibleIndex, isPending = _isPending
        };
        this.collectibles.Add(collectible);
        SaveManager.Instance.SaveCollectibles(this.collectibles);
        this.CollectiblePending?.Invoke(this.GetPendingCollectibles());
    }

    /// <summary>
    /// Compare all possible collectibles and currently existing ones to send a collectible that doesn't exist or is not pending
    /// </summary>
    public int GetRandomCollectibleIndex()
    {
        // Example: configured ids 1, 2, 3, 4 with 2 (pending) and 3 saved give candidates 1 and 4;
        // the result is one of them, an id rather than a list position. When every id is won, -1
        // is returned.
        List<int> collectiblesPossibleIndices =
            this.collectibleSO.collectibles.Select(x => x.id).ToList();
        List<int> wonCollectiblesPending = this.collectibles.FindAll(x => x.isPending)
            .Select(x => x.collectibleId).ToList();
        List<int> wonCollectibles =
            this.collectibles.Select(x => x.collectibleId).ToList();
        List<int> pendingCollectibles =
            collectiblesPossibleIndices.Except(wonCollectibles).ToList();
        List<int> collectWithoutPendings =
            pendingCollectibles.Except(wonCollectiblesPending).ToList();

        int index = -1;
        if (collectWithoutPendings.Count > 0)
        {
            index = Random.Range(0, pendingCollectibles.Count);
            return collectWithoutPendings[index];
        }

        return index;
    }

    public void UnlockRandomCollectible()
    {
        int randomCollectibleIndex = this.GetRandomCollectibleIndex();
        this.CurrentCollectibleIndexDiscovered = randomCollectibleIndex;
        // Only valid ids are unlocked, so an exhausted pool saves nothing and raises no event.
        if (randomCollectibleIndex >= 0)
        {
            this.UnlockCollectible(randomCollectibleIndex);
            this.CollectibleUnlocked?.Invoke();
        }
    }

    public bool HasAllCollectibles()
    {
        // Compares counts only, so it relies on each id being saved once, which the draw keeps by
        // skipping won ids.
        return this.collectibles.Count == this.collectibleSO.collectibles.Count;
    }

    public CollectibleData GetColllectibleData(int collectibleIndex)
    {
        // List.Find gives null when no configured id matches.
        return this.collectibleSO.collectibles.Find(x => x.id == collectibleIndex);
    }

    public int GetPendingCollectibles()
    {
        return this.collectibles.FindAll(x => x.isPending).Count;
    }

    public bool HasPendingCollectibles()
    {
        return this.collectibles.Exists(x => x.isPending);
    }
}
