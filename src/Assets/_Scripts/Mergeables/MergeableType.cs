/// <summary>
/// What occupies a merge base
/// </summary>
public enum MergeableType
{
    Character,
    Egg,
    GiftBox
}
