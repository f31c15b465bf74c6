using UnityEngine;
using DG.Tweening;
public class UpgradeDurable : UpgradeBase
{
    public int remainingTime;

    public override void ElapseSeconds(int seconds)
    {
        if (!isUpgradeActived)
        {
            return;
        }

        remainingTime -= seconds;

        if(remainingTime > 0)
        {
            activatedTimes = (int)Mathf.Ceil((float)remainingTime / (float)CurrentLevel.upgradeValue);
        }
        else
        {
            activatedTimes = 0;
            isUpgradeActived = false;
        }
    }

    protected override void OnPurchasedUpgrade()
    {
        remainingTime += CurrentLevel.upgradeValue;
        isUpgradeActived = true;
    }
}
