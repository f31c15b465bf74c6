using System;

/// <summary>
/// A floatie that unlocks when the penguins on the grid reach a value
/// </summary>
[Serializable]
public class UnlockableBase
{
    public MergeableBase mergeBase;
    public long unlockPenguinValue;
}
