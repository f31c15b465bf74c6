/*
 * Builds the gem store, the VIP pass screen and its menu button, the daily gems screen and the
 * offerwall, each as a Screen whose texts and buttons are wired to that screen's methods by name.
 * The VIP button is added under the MENUPopup found by name, so the menu must already exist. The
 * daily gems amount is written once, at build time, from the current subscription data.
 * ProductButton gives each of the four gem buttons a text named after its product that holds the
 * product's numeric value.
 */
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;
using Row = Google2u.Game.rowIds;

namespace Host
{
    /// <summary>The gem store, the VIP pass with its menu button and its daily gems, and the offerwall</summary>
    public static partial class MainScene
    {
        static partial void BuildShop()
        {
            // Four product buttons, each calling its own buy method; the store keeps the convert
            // and offerwall buttons as fields.
            IAPPopUp store = Screen<IAPPopUp>("InAppStoreUI");
            Localized("Title", store.transform, Row.GEM_STORE);
            ProductButton(store, "SmallGemButton", nameof(IAPPopUp.BuySmallGemProduct), StoreProduct.SmallGemProduct);
            ProductButton(store, "MediumGemButton", nameof(IAPPopUp.BuyMediumGemProduct), StoreProduct.MediumGemProduct);
            ProductButton(store, "LargeGemButton", nameof(IAPPopUp.BuyLargeGemProduct), StoreProduct.LargeGemProduct);
            ProductButton(store, "GemsBundleButton", nameof(IAPPopUp.BuyGemBundle), StoreProduct.GemsBundle);
            store.buttonConvertGemsButton = Button("ConvertGemsButton", store.transform, store, nameof(IAPPopUp.TurnGemsIntoCoins));
            store.offerwallButton = Button("OfferwallButton", store.transform, store, nameof(IAPPopUp.OpenOfferwallScreen));
            Localized("Label", store.offerwallButton.transform, Row.FREE_GEMS);
            // The loading animation is an object with a "..." text, kept by the store so it can be
            // shown during a purchase.
            store.loadingAnimation = UI("LoadingAnimation", store.transform);
            Text("LoadingText", store.loadingAnimation.transform, "...");
            Button("CloseButton", store.transform, store, nameof(IAPPopUp.CloseIAPPopUp));

            VIPpass_UI vip = Screen<VIPpass_UI>("VipPassUI");
            // The VIP screen's animator is on the screen object itself.
            vip.vipAnimator = Add<Animator>(vip.gameObject);
            Localized("Title", vip.transform, Row.VIP_PASS);
            BackButton(vip.transform);
            Button vipButton = MenuButton(ScreensRoot.Find("MENUPopup"), "VipPassButton", MenuScreenId.VipPassUI);
            Localized("Label", vipButton.transform, Row.VIP_PASS);
            Activation(vipButton, TutorialCondition.ActivateVippass);

            DailyGemsUI dailyGems = Screen<DailyGemsUI>("DailyGemsVip");
            Localized("Title", dailyGems.transform, Row.RECIEVE_GEMS_EVERYDAY);
            // The amount is read once here from SubscriptionsController's data; this build does
            // not refresh it later.
            dailyGems.amountGemsText = Text("AmountGemsText", dailyGems.transform, SubscriptionsController.Instance.mySubscriptionData.DailyGemMultiplier.ToString());
            Button("ClaimButton", dailyGems.transform, dailyGems, nameof(DailyGemsUI.ClaimGems));

            OfferwallUI offerwall = Screen<OfferwallUI>("OfferwallUI");
            // The offerwall has two groups: the accept group with accept and close, and the reward
            // group with the claim button.
            offerwall.acceptOfferwallObjects = UI("AcceptObjects", offerwall.transform);
            Localized("AcceptText", offerwall.acceptOfferwallObjects.transform, Row.COMPLETE_OFFER_FREE_GEMS);
            Button("AcceptButton", offerwall.acceptOfferwallObjects.transform, offerwall, nameof(OfferwallUI.ShowOfferwall));
            Button("CloseButton", offerwall.acceptOfferwallObjects.transform, offerwall, nameof(OfferwallUI.CloseOfferwall));
            offerwall.rewardOfferwallObjects = UI("RewardObjects", offerwall.transform);
            Localized("RewardText", offerwall.rewardOfferwallObjects.transform, Row.FREE_GEMS);
            Button("ClaimButton", offerwall.rewardOfferwallObjects.transform, offerwall, nameof(OfferwallUI.GetDiamondsReward));
        }

        /// <summary>
        /// For the small gem product the text is named "SmallGemProduct" and holds the enum's
        /// integer value as a string.
        /// </summary>
        static void ProductButton(IAPPopUp store, string name, string method, StoreProduct product)
        {
            Text(product.ToString(), Button(name, store.transform, store, method).transform, ((int)product).ToString());
        }
    }
}
