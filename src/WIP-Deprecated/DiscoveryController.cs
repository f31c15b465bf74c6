/*
 * Holds one pending reward (type, amount and multiplier) from the moment the discovery screen
 * opens until it is paid. ShowDiscoveryScreen stores the reward, resets the multiplier to 1, fills
 * DiscoveryUI and opens it as a sub-screen. DuplicateReward sets the multiplier to 2 and starts
 * the UI's out animation. GiveReward pays out by spawning particles whose arrival callback credits
 * the currency.
 */
using UnityEngine;

public class DiscoveryController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static DiscoveryController instance;
    private GlobalData.RewardsType rewardType;
    private int rewardAmount;
    private int currentRewardMultiplier = 1;
    private DiscoveryUI discoveryUI;
    // Use this for initialization
    void Start()
    {
        instance = this;
        // Looked up once. The `as` cast yields null if the registered screen is not a DiscoveryUI.
        discoveryUI = MenuController.instance.GetScreenById(MenuScreenId.DiscoveryRewardUI) as DiscoveryUI;
    }

    public void ShowDiscoveryScreen(GlobalData.RewardsType _rewardType, int amount, bool isFromBottle) {
        // Reset here so that a doubled earlier reward does not carry over to this one.
        currentRewardMultiplier = 1;
        rewardType = _rewardType;
        rewardAmount = amount;
        discoveryUI.SetData(rewardType, rewardAmount, isFromBottle);
        MenuController.instance.ShowSubScreen(discoveryUI);
    }

    public void TryDuplicateReward() {
        AdsController.Instance.DuplicateRewardAD();
    }

    public void DuplicateReward() {
        // The callbacks read the fields when the particles land, so doubling takes effect at
        // payout. For example, 50 coins become 100.
        currentRewardMultiplier = 2;
        discoveryUI.GiveReward();
    }

    public void GiveReward() {
        switch (rewardType) {
            case GlobalData.RewardsType.Coins:
                // Coins always spawn 10 particles whatever the amount. The callback adds
                // rewardAmount times currentRewardMultiplier, read when it fires.
                ParticleManager.instance.SpawnBunchOfParticles(
                    10,
                    "coins_particle_ui",
                    null,
                    Vector3.zero,
                    reverseSpawn: false,
                    bounce: true,
                    onUnitedCallback: () => {
						CurrencyManager.Instance.AddCoins(rewardAmount * currentRewardMultiplier);
                    });
                break;
            case GlobalData.RewardsType.Gems:
                // Gems spawn one particle per gem of the base amount.
                ParticleManager.instance.SpawnBunchOfParticles(
                    rewardAmount,
                    "gem_particle_ui",
                    null,
                    Vector3.zero,
                    reverseSpawn: false,
                    bounce: true,
                    onUnitedCallback: () => {
						CurrencyManager.Instance.AddGems(rewardAmount * currentRewardMultiplier);

                    });
				break;
			case GlobalData.RewardsType.PuzzlePiece:

                // Puzzle pieces and collectibles ignore both amount and multiplier: one particle,
                // then the unlock callback.
                ParticleManager.instance.SpawnBunchOfParticles(
                    1,
                    "puzzle_piece_particle_ui",
                    null,
                    Vector3.zero,
                    reverseSpawn: false,
                    bounce: true,
                    onUnitedCallback: PuzzleController.instance.SetRandomPiecePendingByUnlockedCategories);
				break;
			case GlobalData.RewardsType.Collectible:
                ParticleManager.instance.SpawnBunchOfParticles(
                    1,
                    "toy_particle_ui",
                    null,
                    Vector3.zero,
                    reverseSpawn: false,
                    bounce: true,
                    onUnitedCallback: Singleton<CollectiblesController>.Instance.UnlockRandomCollectible);
				break;
        }
    }
}
