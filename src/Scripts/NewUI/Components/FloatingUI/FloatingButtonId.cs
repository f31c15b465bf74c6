/// <summary>
/// Six identifiers; RouletteNotification is zero, the default value of this enum.
/// </summary>
public enum FloatingButtonId
{
    RouletteNotification,
    FishermanNotification,
    BatchNotification,
    PendingToysCounter,
    PendingPuzzlesCounter,
    PendingMissionsCounter
}
