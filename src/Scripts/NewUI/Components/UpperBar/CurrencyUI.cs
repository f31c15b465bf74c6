/*
 * Shows coin and gem totals in the upper bar. Both texts are filled from CurrencyManager once
 * world loading ends, then updated on each currency change. Changes larger than one unit animate
 * with a numeric scramble, and the seagull party's end shows a temporary reward tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CurrencyUI : MonoBehaviour
{
    public Text coinsText;
    public Text gemsText;

    public ToolTip seagullTooltip;

    void Start()
    {
        GameDataManager.OnEndLoadingWorld += SetTexts;
        CurrencyManager.Instance.GemsChanged += OnGemsChanged;
        CurrencyManager.Instance.CoinsChanged += OnCoinsChanged;

        // Only OnEndLoadingWorld is removed in OnDestroy. The other subscriptions stay on their
        // sources.
        SeagullPartyTrigger.instance.PartyDeactivated += OnPartyEnd;
    }

    void OnDestroy()
    {
        GameDataManager.OnEndLoadingWorld -= SetTexts;
    }

    void SetTexts()
    {
        coinsText.text = CurrencyManager.Instance.TotalCoins + "";
        gemsText.text = CurrencyManager.Instance.Gems + "";
    }

    void OnGemsChanged(int gems, int amount)
    {
        // An amount of 1 or less, for example one gem, is written directly. An amount of 50 plays
        // a scramble toward the new total.
        if (amount > 1)
        {
            // Completing rather than dropping a running tween lets its OnComplete refresh both
            // texts before the next tween starts.
            DOTween.Kill(gemsText, true);
            // Speed-based, so the 2 is read as a rate rather than seconds. On completion SetTexts
            // rewrites both labels from the manager's current totals.
            gemsText.DOText(gems + "", 2, false, ScrambleMode.Numerals, "1234567890").SetSpeedBased(true).OnComplete(SetTexts);
        }
        else
        {
            gemsText.text = gems + "";
        }
    }

    void OnCoinsChanged(int coins, int amount)
    {
        if (amount > 1)
        {
            DOTween.Kill(coinsText, true);
            // The coin label is finally reset from TotalCoins, not from the coins argument.
            coinsText.DOText(coins + "", 2, false, ScrambleMode.Numerals, "1234567890").SetSpeedBased(true).OnComplete(SetTexts);
        }
        else
        {
            coinsText.text = coins + "";
        }
    }

    void OnPartyEnd()
    {
        seagullTooltip.ShowToolTip();
        seagullTooltip.SetText("+" + SeagullController.instance.SelectedReward.rewardAmount);
        // Invoke looks the method up by its string name, so renaming HideSeagullTooltip silently
        // stops the tooltip from hiding.
        Invoke("HideSeagullTooltip", 2);
    }

    void HideSeagullTooltip()
    {
        seagullTooltip.HideToolTip();
    }
}
