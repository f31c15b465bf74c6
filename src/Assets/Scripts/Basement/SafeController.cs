/*
 * Redeems reward codes typed by the player. A code is first checked against a local list of keys
 * that must be redeemed in order, with progress kept in PlayerPrefs, and only a code that matches
 * no local key is sent to HyperNetPromo for a network claim. Start subscribes AddReward and
 * FailedReward to HyperNetPromo's static events, so local and network rewards both pass through
 * AddReward, which grants each bundle and then raises RewardSuccess. Listeners get RewardFail when
 * the network claim fails and RewardRedeemed when a local key was already used, while a key
 * entered out of order ends with no event.
 */
using System;
using UnityEngine;

public class SafeController : MonoBehaviour
{
    public delegate void OnRewardResult(string response);
    public event OnRewardResult RewardSuccess;
    public event OnRewardResult RewardFail;
    public event OnRewardResult RewardRedeemed;
    public static SafeController instance;
    /// <summary>
    /// Index order is the redemption order: the key at index i is accepted only after the key at
    /// i-1 has been redeemed, and matching goes through SlugKey, so case and spaces are ignored.
    /// </summary>
    string[] BasementKeys = { "gems", "coins" };
    enum BasementKeyStatus { GoodCall, BadCall, Redeemed, WrongOrder }

    private void Start() {
        // The static instance is assigned in Start, so it is still null for any script that reads
        // it before this Start has run.
        instance = this;
        HyperNetPromo.SuccesfullPromoEvent += AddReward;
        HyperNetPromo.FailedPromoEvent += FailedReward;
    }

    public void TryReward(string textField) {
        // A true result means the local path has fully handled the code (granted, already redeemed
        // or out of order), so only unmatched codes reach the network.
        if (IsBasementKey(textField) == false)
            HyperNetPromo.instance.CallPromoCode(textField);
    }
    // success event for NetworkPromo
    public void AddReward(NetReward reward) {
        for (int i = 0; i < reward.bundles.Length; i++) {
            AddRewardBundle(reward.bundles[i]);
        }
        // For local keys the NetReward is built without a reply, so listeners receive null here.
        if (RewardSuccess != null)
            RewardSuccess(reward.reply);
    }

    public void FailedReward(string response) {
        if (RewardFail != null)
            RewardFail(response);
    }

    /// <summary>
    /// iKey is passed by ref so the caller gets back the slugged form, which becomes the
    /// reward_type of the local grant. Example with keys {gems, coins}: typing "Coins" first gives
    /// i = 1, BASEMENTKEY_gems is unset so GetInt returns 0, and the result is WrongOrder.
    /// </summary>
    BasementKeyStatus CompareWithBasementKeys(ref string iKey) {
        iKey = HyperNetPromo.SlugKey(iKey);
        for (int i = 0; i < BasementKeys.Length; i++) {
            if (HyperNetPromo.SlugKey(BasementKeys[i]) == iKey) {
                // Any stored value for this key counts as redeemed; HasKey is checked, not the
                // value.
                if (!PlayerPrefs.HasKey("BASEMENTKEY_" + BasementKeys[i])) { //key haven't been redeemedyet
                    if (i - 1 >= 0 && PlayerPrefs.GetInt("BASEMENTKEY_" + BasementKeys[i - 1]) == 0) {
                        return BasementKeyStatus.WrongOrder;
                    }
                    // Only the PlayerPrefs entries are written here; the reward itself is granted
                    // by the caller.
                    PlayerPrefs.SetInt("BASEMENTKEY_LASTID", i);
                    PlayerPrefs.SetInt("BASEMENTKEY_" + BasementKeys[i], 1);
                    return BasementKeyStatus.GoodCall;
                }
                else
                    return BasementKeyStatus.Redeemed;
            }
        }
        return BasementKeyStatus.BadCall;
    }

    private bool IsBasementKey(string iKey) {
        switch (CompareWithBasementKeys(ref iKey)) {
            case BasementKeyStatus.GoodCall:
                // The slugged key is the reward_type, so "gems" maps to GEMS and "coins" falls
                // through to COINS in AddRewardBundle, always with quantity 100.
                AddReward(new NetReward { bundles = new[] { new NetRewardBundle { reward_type = iKey, quantity = 100 } } });
                return true;
            case BasementKeyStatus.BadCall:
                break;
            case BasementKeyStatus.Redeemed:
                if (RewardRedeemed != null)
                    RewardRedeemed(iKey);
                return true;
            case BasementKeyStatus.WrongOrder:
                return true;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Returns a 1-based position, or -1 when nothing matches. Example: "Coins" gives 2.
    /// </summary>
    public int GetKeyIndex(string iKey) {
        for (int i = 0; i < BasementKeys.Length; i++) {
            if (HyperNetPromo.SlugKey(BasementKeys[i]) == HyperNetPromo.SlugKey(iKey)) {
                return i + 1;
            }
        }
        return -1;
    }

    public void AddRewardBundle(NetRewardBundle bundle) {
        // Any reward_type other than "gems" (in any case) is treated as coins.
        eNetRewardType reward = eNetRewardType.COINS;
        if (bundle.reward_type.ToUpper() == "GEMS") {
            reward = eNetRewardType.GEMS;
        }
        switch (reward) {
            case eNetRewardType.GEMS:
                // The currency is added inside the callback handed to ParticleManager, not
                // directly here, so when it is credited depends on that manager.
                ParticleManager.instance.SpawnBunchOfParticles(10, "gem_particle_ui", null, transform.position, true, false, () => { Singleton<CurrencyManager>.Instance.AddGems(bundle.quantity); }, false, "");
                break;
            case eNetRewardType.COINS:
                ParticleManager.instance.SpawnBunchOfParticles(10, "coins_particle_ui", null, transform.position, true, false, () => { Singleton<CurrencyManager>.Instance.AddCoins(bundle.quantity); }, false, "");
                break;
            default:
                break;
        }
    }
}
