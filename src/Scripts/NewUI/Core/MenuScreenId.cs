/// <summary>
/// Id of each menu screen, key of the MenuController's screens
/// </summary>
public enum MenuScreenId
{
    None,
    MenuUI,
    SettingsUI,
    Credits,
    InAppStoreUI,
    OfferwallUI,
    NoConnectionUI,
    VipPassUI,
    DailyGemsVip,
    AcceleratorUI,
    PenguinStoreUI,
    PingudexUI,
    PiguCardUI,
    PuzzleCardUI,
    NewPenguin,
    NewFloatieUI,
    MissionsUI,
    RouletteUI,
    SafeUI,
    TrashcanPopupUI,
    DiscoveryRewardUI
}
