/*
 * Menu screen with two object groups: an accept panel that opens the offerwall and a reward panel
 * that pays out diamonds stored in PlayerPrefs. IsReward picks the group when the screen is shown.
 * Both exit actions go through CloseOfferwall, which clears IsReward before going back.
 */
using UnityEngine;

public class OfferwallUI : MenuScreen
{

    public bool IsReward
    {
        get;
        set;
    }

    public override MenuScreenId ScreenId => MenuScreenId.OfferwallUI;
    public GameObject acceptOfferwallObjects;
    public GameObject rewardOfferwallObjects;

    public override void Show(float animationTime, TransitionAnimation animationType)
    {
        // Runs before base.Show so the right group is active when the transition starts.
        SetScreenState();
        base.Show(animationTime, animationType);
    }

    public void SetScreenState()
    {
        if (IsReward)
        {
            acceptOfferwallObjects.SetActive(false);
            rewardOfferwallObjects.SetActive(true);
        }
        else
        {
            acceptOfferwallObjects.SetActive(true);
            rewardOfferwallObjects.SetActive(false);
        }
    }
    public void ShowOfferwall()
    {
        CloseOfferwall();
        AdsController.Instance.ShowOfferwall();
    }

    public void CloseOfferwall()
    {
        IsReward = false;
        MenuController.instance.GoBack(0.3f);
    }

    public void GetDiamondsReward()
    {
        Debug.Log(this + "- GetDiamondsReward");

        // GetInt returns 0 when the key is absent. The amount is captured locally, so resetting
        // the key below doesn't change the gems the particle callback adds.
        int totalDiamondsRewarded = PlayerPrefs.GetInt("totalDiamondsRewarded");

        ParticleManager.instance.SpawnBunchOfParticles(totalDiamondsRewarded, "coins_particle_ui", null, Vector3.zero, true, false,
        () =>
        {
            Singleton<CurrencyManager>.Instance.AddGems(totalDiamondsRewarded);
        });

        PlayerPrefs.SetInt("totalDiamondsRewarded", 0);

        CloseOfferwall();
    }
}
