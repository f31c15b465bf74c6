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
        upgradeValue = CurrentLevel.upgradeValue;
        isUpgradeActived = true;
    }
}
