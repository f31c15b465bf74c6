/*
 * Serializable per-level settings of an upgrade: effect value, coin and diamond prices, and a
 * display name defaulting to empty.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeLevel
{
    [Tooltip("Value can be duration, multiplier value, etc")]
    public int upgradeValue;
    [Tooltip("Price with coins for this level")]
    public int coinPrice;
    [Tooltip("Price with coins for this level")]
    public int diamondPrice;
    [Tooltip("Name for this level")]
    public string levelName = "";
}
