/*
 * Upgrade unaffected by time; each purchase copies the value of the level just bought, at
 * currentLevelId - 1 because the base already advanced it, and activates.
 */
using UnityEngine;
using DG.Tweening;
public class UpgradePermanent : UpgradeBase
{
    public int upgradeValue;
    public override void ElapseSeconds(int seconds)
    {
        //no effect when upgrade is permanent
        return;
    }

    protected override void OnPurchasedUpgrade()
    {
        upgradeValue = data.levels[currentLevelId - 1].upgradeValue;
        isUpgradeActived = true;
    }
}
