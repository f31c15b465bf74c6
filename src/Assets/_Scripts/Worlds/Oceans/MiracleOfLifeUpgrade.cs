using UnityEngine;

public class MiracleOfLifeUpgrade : UpgradeBase
{
    public override void ElapseSeconds(int seconds)
    {
        //no effect when upgrade is OneShot

    }

    /// <summary>
    /// Nothing beyond the base class's charge and level bookkeeping happens on purchase.
    /// </summary>
    protected override void OnPurchasedUpgrade()
    {
    }
}
