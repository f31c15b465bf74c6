/*
 * Runs the in-app store popup. Each purchase button shows a loading indicator and forwards the
 * request to PurchasesInAppManager. The purchase-complete and purchase-fail events hide the
 * indicator again, and a completed purchase also plays a particle burst sized by product. Show
 * sets the offerwall button from AdsController and plays a sound. Gem changes toggle the
 * gems-to-coins button, and a successful conversion plays coin particles. All event handlers are
 * subscribed once, in Start.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class IAPPopUp : MenuScreen {
    public Button buttonConvertGemsButton;
    public Button offerwallButton;
    public GameObject loadingAnimation;
    
    private void Start()
    {
        // Starts hidden. Every Buy method shows it, and only the purchase-complete and
        // purchase-fail handlers hide it.
        loadingAnimation.SetActive(false);
        CurrencyManager.Instance.GemsChanged += OnGemsUpdate;
        PurchasesInAppManager.Instance.OnProductPurchased += OnPurchaseCompleted;
        PurchasesInAppManager.Instance.PurchaseFail += OnPurchaseFail;
    }

    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.InAppStoreUI;
        }
    }

    public override void Show(float animationTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange) {
        base.Show(animationTime, animationType);
        CheckOfferwallButton();
        AudioController.instance.PlaySound("Cash Register");
    }

    private void CheckOfferwallButton() {
        if (AdsController.Instance.CanShowOfferwall) {
            offerwallButton.interactable = true;
        } else {
            offerwallButton.interactable = false;
        }
    }

    public void OpenOfferwallScreen() {
        MenuController.instance.ShowScreen(MenuScreenId.OfferwallUI);
    }

    public void CheckConvertGemsButton() {
        if (CurrencyManager.Instance.CanConvertGems) {
            buttonConvertGemsButton.interactable = true;
        } else {
            buttonConvertGemsButton.interactable = false;
        }
    }

    /// <summary>
    /// Takes an int so a UI button can pass the product as a number. The cast to StoreProduct
    /// accepts values outside the enum as well.
    /// </summary>
    public void BuyProduct(int product) {
        loadingAnimation.SetActive(true);
        PurchasesInAppManager.Instance.BuyProduct((StoreProduct)product);
    }

    public void BuySmallGemProduct()
    {
        loadingAnimation.SetActive(true);
        PurchasesInAppManager.Instance.BuyProduct(StoreProduct.SmallGemProduct);
    }

    public void BuyMediumGemProduct()
    {
        loadingAnimation.SetActive(true);
        PurchasesInAppManager.Instance.BuyProduct(StoreProduct.MediumGemProduct);
    }

    public void BuyLargeGemProduct()
    {
        loadingAnimation.SetActive(true);
        PurchasesInAppManager.Instance.BuyProduct(StoreProduct.LargeGemProduct);
    }

    public void BuyGemBundle()
    {
        loadingAnimation.SetActive(true);
        PurchasesInAppManager.Instance.BuyProduct(StoreProduct.GemsBundle);
    }

    public void TurnGemsIntoCoins() {
        // The particle count is fixed at 10 whatever the conversion gave, and particles spawn only
        // when ConvertGemsToCoins returns true.
        int gems = 10;
        if (CurrencyManager.Instance.ConvertGemsToCoins()) {
            ParticleManager.instance.SpawnBunchOfParticles(
                gems,
                "coins_particle_ui",
                this.GetComponent<RectTransform>(),
                Vector3.zero,
                reverseSpawn: false,
                bounce: true);
        }
    }

    public void CloseIAPPopUp() {
        MenuController.instance.GoBack(0.30f);
    }

    /// <summary>
    /// Both arguments are ignored. Any gem change only re-evaluates the convert button, which is
    /// refreshed here rather than in Show.
    /// </summary>
    private void OnGemsUpdate(int gems, int amount) {
        CheckConvertGemsButton();
    }

    private void OnPurchaseCompleted(string productId, StoreProduct productType, Product purchasedProduct) {
        loadingAnimation.SetActive(false);
        // The counts only size the particle effect. Products not listed get 1; the bundle spawns 7
        // coin particles and then 7 gem particles.
        int gems = 1;
        switch (productType) {
            case StoreProduct.SmallGemProduct:
                gems = 5;
                break;

            case StoreProduct.MediumGemProduct:
                gems = 10;
                break;

            case StoreProduct.LargeGemProduct:
                gems = 15;
                break;

            case StoreProduct.GemsBundle:
                gems = 7;
                ParticleManager.instance.SpawnBunchOfParticles(
                    gems,
                    "coins_particle_ui",
                    this.GetComponent<RectTransform>(),
                    Vector3.zero,
                    reverseSpawn: false,
                    bounce: true);
                break;
        }

        ParticleManager.instance.SpawnBunchOfParticles(
            gems,
            "gem_particle_ui",
            this.GetComponent<RectTransform>(),
            Vector3.zero,
            reverseSpawn: false,
            bounce: true);
    }

    private void OnPurchaseFail() {
        loadingAnimation.SetActive(false);
    }
}
