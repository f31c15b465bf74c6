/*
 * Asset that configures one upgrade: its id, type, name key, per-level values and prices, and
 * which currencies may buy it. maxActivatedTimes above zero makes it reactivable, so purchases
 * count activations instead of levels.
 */
using UnityEngine;
[CreateAssetMenu(menuName = "Data/Upgrade data")]
public class UpgradeDataSO : ScriptableObject
{
    [Tooltip("Id for upgrade")]
    public int upgradeId;
    [Tooltip("Upgrade type")]
    public GlobalData.UPGRADE_TYPE upgradeType;
    [Tooltip("Localization key for name of upgrade")]
    public string localizationKey;
    [Tooltip("Upgrade levels if has levels")]
    public UpgradeLevel[] levels;
    [Tooltip("Can be bought with coins?")]
    public bool sellForCoins;
    [Tooltip("Can be bought with diamonds?")]
    public bool sellForDiamonds;
    [Tooltip("Can be bought with ads?")]
    public bool sellForAds;
    [Tooltip("Times the upgrade can be activated at same time, use this when upgrade has no more than one level")]
    public int maxActivatedTimes;
}
