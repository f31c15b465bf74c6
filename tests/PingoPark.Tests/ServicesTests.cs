using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The game's services: pools, offline time, purchases and the subscription over the unpaid billing stand-in
    /// </summary>
    public class ServicesTests
    {
        [Fact]
        public void ADespawnedPoolCopyIsParkedInactiveAndReusedByTheNextSpawn()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            GameObject prefab = new GameObject("Pingu");
            Engine.MakePrefab(prefab);
            PoolManager.PrefabEntry entry = new PoolManager.PrefabEntry() { key = "pingu", prefab = prefab };
            PoolManager poolManager = new GameObject("PoolManager").AddComponent<PoolManager>();
            typeof(PoolManager).GetField("prefabs", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(poolManager, new List<PoolManager.PrefabEntry>() { entry });
            PoolManager.PrefabPool pool = Singleton<PoolManager>.Instance.GetPrefabPool("pingu");

            GameObject copy = pool.Spawn();
            pool.Despawn(copy);
            Assert.False(copy.activeSelf);

            Assert.Same(copy, pool.Spawn(new Vector3(1f, 2f, 0f), Quaternion.identity));
            Assert.True(copy.activeSelf);
            Assert.Equal(new Vector3(1f, 2f, 0f), copy.transform.position);
            Assert.NotSame(copy, pool.Spawn());
        }

        [Fact]
        public void OfflineSecondsRunFromTheSavedPauseTimeToTheResume()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            string path = Path.Combine(Path.GetTempPath(), "pingo-" + Guid.NewGuid().ToString("N") + ".json");
            PlayerPrefs.FilePath = path;
            OfflineTimeManager offlineTime = new GameObject("OfflineTime").AddComponent<OfflineTimeManager>();
            Assert.Equal(0f, offlineTime.GetSecondsOffline());

            Engine.ApplicationPause(true);
            long pausedAt = long.Parse(PlayerPrefs.GetString("OfflineSince"));
            PlayerPrefs.SetString("OfflineSince", (pausedAt - TimeSpan.FromHours(1).Ticks).ToString());
            Engine.ApplicationPause(false);
            File.Delete(path);

            Assert.InRange(offlineTime.GetSecondsOffline(), 3600f, 3610f);
        }

        [Fact]
        public void AnUnpaidPurchaseFailsAndAddsNeitherGemsNorCoins()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            PurchasesInAppManager purchases = new GameObject("Purchases").AddComponent<PurchasesInAppManager>();
            CurrencyManager currency = new GameObject("Currency").AddComponent<CurrencyManager>();
            currency.coinsData = new CoinsData() { totalCoins = 50 };
            int failures = 0;
            purchases.PurchaseFail += () => failures++;

            purchases.BuyProduct(StoreProduct.GemsBundle);

            Assert.Equal(new List<string>() { "GemsBundle" }, BillingStandIn.Requests);
            Assert.Equal(1, failures);
            Assert.Equal(0, currency.Gems);
            Assert.Equal(50, currency.TotalCoins);
        }

        [Fact]
        public void TheSubscriptionIsNotActiveWhenTheStoreHasNoPaidPass()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            SubscriptionsController subscriptions = new GameObject("Subscriptions").AddComponent<SubscriptionsController>();
            int updates = 0;
            subscriptions.OnSubscriptionUpdateData += () => updates++;

            Engine.Advance(0.1f);

            Assert.True(subscriptions.Initialized);
            Assert.Equal(1, updates);
            Assert.False(subscriptions.IsActiveSubscription);
        }
    }
}
