using System;
using System.Collections;
using Offerwall;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded ads and the offerwall, and gives what a watched ad pays for
/// </summary>
public class AdsController : Singleton<AdsController>
{
    private const string TotalDiamondsRewardedKey = "totalDiamondsRewarded";

    [SerializeField] private string rewardedPlacementId = "rewardedVideo";

    public bool CanShowOfferwall
    {
        get { return OfferwallService.IsAvailable; }
    }

    public void SpinRouletteAD()
    {
        ShowRewardedAd(() => RouletteManager.instance.SpinRoulette());
    }

    public void SeagullAD()
    {
        ShowRewardedAd(() => SeagullController.instance.GiveReward());
    }

    /// <summary>
    /// Shows the chest's ad, returns whether it was shown
    /// </summary>
    public bool ChestAD()
    {
        return ShowRewardedAd(() => ChestController.instance.GetChestReward());
    }

    public void AccelerateBatchAd()
    {
        ShowRewardedAd(() => Singleton<BatchController>.Instance.AccelerateWithAd());
    }

    public void DuplicateRewardAD()
    {
        ShowRewardedAd(() => DiscoveryController.instance.DuplicateReward());
    }

    /// <summary>
    /// Opens the offerwall; the diamonds of the completed offers are given by the offerwall screen
    /// </summary>
    public void ShowOfferwall()
    {
        OfferwallService.Show();

        int diamonds = OfferwallService.TakeCompletedDiamonds();
        if (diamonds > 0)
        {
            PlayerPrefs.SetInt(TotalDiamondsRewardedKey, PlayerPrefs.GetInt(TotalDiamondsRewardedKey) + diamonds);
            StartCoroutine(ShowOfferwallReward());
        }
    }

    private IEnumerator ShowOfferwallReward()
    {
        OfferwallUI offerwallUI = (OfferwallUI)MenuController.instance.GetScreenById(MenuScreenId.OfferwallUI);

        // The offerwall screen closes before the offerwall opens
        while (offerwallUI.IsCanvasActive)
        {
            yield return null;
        }

        offerwallUI.IsReward = true;
        MenuController.instance.ShowScreen(offerwallUI);
    }

    private bool ShowRewardedAd(Action onFinished)
    {
        if (!Advertisement.IsReady(rewardedPlacementId))
        {
            return false;
        }

        Advertisement.Show(rewardedPlacementId, new ShowOptions
        {
            resultCallback = result =>
            {
                if (result == ShowResult.Finished)
                {
                    onFinished();
                }
            }
        });
        return true;
    }
}
