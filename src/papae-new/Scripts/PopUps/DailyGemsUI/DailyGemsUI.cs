/*
 * Claims a subscriber's daily gems. It spawns one particle per gem and credits the gems when the
 * particles arrive. It then resets the subscription gem date and goes back at once, without
 * waiting for the particles.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyGemsUI : MenuScreen{
    public Text amountGemsText;

    public void ClaimGems() {
		int gems = SubscriptionsController.Instance.mySubscriptionData.DailyGemMultiplier;
		ParticleManager.instance.SpawnBunchOfParticles(
        gems,
        "gem_particle_ui",
        null,
        Vector3.zero,
        reverseSpawn: true,
        bounce: false,
            onUnitedCallback: () => {
				CurrencyManager.Instance.AddGems(gems);
            });
		GameDataManager.Instance.ResetSubscriptionGemDate();
		MenuController.instance.GoBack(0.30f);
    }
    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.DailyGemsVip;
        }
    }
}
