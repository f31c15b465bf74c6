using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// State of the VIP pass subscription and what it gives
/// </summary>
public class SubscriptionsController : Singleton<SubscriptionsController>
{
    public const string VipPassProductId = "vip_pass";

    public event Action OnSubscriptionUpdateData;

    public SubscriptionData mySubscriptionData = new SubscriptionData();

    /// <summary>
    /// True once the store has answered the subscription state
    /// </summary>
    public bool Initialized { get; private set; }

    public bool IsActiveSubscription { get; private set; }

    private IEnumerator Start()
    {
        // The premium floaties and skins need the scene and the world's data ready before the store answers
        yield return null;
        while (Singleton<GameDataManager>.Instance != null && !Singleton<GameDataManager>.Instance.LoadedWorldData)
        {
            yield return null;
        }

        CheckSubscription();
    }

    private void OnApplicationPause(bool pause)
    {
        if (!pause && Initialized)
        {
            CheckSubscription();
        }
    }

    private void CheckSubscription()
    {
        IsActiveSubscription = Singleton<PurchasesInAppManager>.Instance.StoreController.products.WithID(VipPassProductId).hasReceipt;
        Initialized = true;

        OnSubscriptionUpdateData?.Invoke();
    }

    /// <summary>
    /// What the VIP pass multiplies
    /// </summary>
    [Serializable]
    public class SubscriptionData
    {
        public int CoinsMultiplier = 2;
        public int PuzzlePieceMultiplier = 2;
        public int FishermanPrizesMultiplier = 2;
        public int AccelerateTapperMultiplier = 2;
        public int DailyGemMultiplier = 10;
    }
}
