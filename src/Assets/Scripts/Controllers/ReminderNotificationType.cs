public enum ReminderNotificationType
{
    BatchArrived,
    FishermanNotification,
    PendingPuzzleNotification,
    PendingToyNotification,
    PendingMissionsNotification,
    RouletteNotification,
    AccelerateBatchNotification,
    AllMenuNotification
}
