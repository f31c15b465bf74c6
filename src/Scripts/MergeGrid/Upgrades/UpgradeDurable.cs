/*
 * Timed upgrade: each purchase adds the bought level's upgradeValue to remainingTime as seconds,
 * and ElapseSeconds counts that down while active. activatedTimes becomes the purchases' worth
 * still left, e.g. value 60 with 90 seconds left gives ceil(1.5) = 2. This frees reactivations as
 * time passes, and at zero or below the upgrade deactivates.
 */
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
            activatedTimes = (int)Mathf.Ceil((float)remainingTime / (float)PurchasedLevel.upgradeValue);
        }
        else
        {
            activatedTimes = 0;
            isUpgradeActived = false;
        }
    }

    protected override void OnPurchasedUpgrade()
    {
        remainingTime += PurchasedLevel.upgradeValue;
        isUpgradeActived = true;
    }

    // A level bought without reactivation has already moved currentLevelId on
    private UpgradeLevel PurchasedLevel => IsUpgradeReactivable ? CurrentLevel : data.levels[currentLevelId - 1];
}
