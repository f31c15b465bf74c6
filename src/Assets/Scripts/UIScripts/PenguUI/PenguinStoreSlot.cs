/*
 * Shows one penguin in the store grid and handles buying it. SetPenguin picks one of three looks.
 * Unlocked penguins load their UI sprite and are priced in coins or diamonds; the penguin right
 * after the highest unlocked one shows a placeholder with a diamond price; later ones hide behind
 * unknown text. Prices go into purchaseValue and buyCurrency, which UpdateUI turns into the price
 * label and which currency events refresh while the slot is enabled.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;

public class PenguinStoreSlot : MonoBehaviour
{
    /// <summary>
    /// While true, UpdateUI leaves the full-grid message in place.
    /// </summary>
    bool animatingFullRoomButton = false;
    [SerializeField]
    Color textFullRoomColor = Color.white;

    PenguinSO penguinData;
    /// <summary>
    /// Highest unlocked order passed to SetPenguin; -1 until the first call.
    /// </summary>
    int maxUnlockedPenguinOrder = -1;

    [SerializeField] private Image penguinImage;
    [SerializeField] private Text penguinIdText;
    [SerializeField] private Text penguinNameText;
    [SerializeField] private Image buyButtonSprite;
    [SerializeField] private Button buyButton;
    [SerializeField] private Text buyPriceText;
    [SerializeField] private Text unknownPenguinText;

    [SerializeField] private Sprite coinButtonEnabled;
    [SerializeField] private Sprite diamondButtonEnabled;
    [SerializeField] private Sprite newPinguSprite;

    [SerializeField] private Color textEnabledColor;
    [SerializeField] private Color textDisabledColor;
    [SerializeField] private Sprite fullPenguinsButton;

    int purchaseValue;
    GlobalData.CURRENCY_TYPE buyCurrency;
    // diamonds base
    int basePrice1, basePrice2, basePrice3, basePrice4;

    public void OnClickBuyPenguin()
    {
        // With no free base the purchase is refused and the full-grid message shows instead.
        // Otherwise a price above the balance opens the in-app store screen.
        if (MergeGridController.Instance.HasAvailableBase)
        {
            int currentCurrency = CurrencyManager.Instance.GetCurrencyByType(buyCurrency);

            if (purchaseValue <= currentCurrency)
            {
                CurrencyManager.Instance.RemoveByType(purchaseValue, buyCurrency);

                Singleton<MergeGridController>.Instance.SpawnInRandomBase(penguinData.order, MergeableType.GiftBox);
                UnityAnalyticsManager.Instance.BuyPenguinEvent(penguinData.id, penguinData.order, Singleton<GameDataManager>.Instance.CurrentWorldId, buyCurrency, maxUnlockedPenguinOrder);

                AudioController.instance.PlaySound("Item Purchase (2)");
            }
            else
            {
                MenuController.instance.ShowScreen(MenuScreenId.InAppStoreUI, 0.3f);
            }
        }
        else
        {
            StartCoroutine(ShowingFullRoomButton());
        }
    }

    IEnumerator ShowingFullRoomButton()
    {
        // Disabling the button stops repeated clicks from stacking coroutines while the message
        // shows for 2 seconds. UpdateUI at the end restores the price label, sprite and color.
        buyButton.enabled = false;
        animatingFullRoomButton = true;
        buyPriceText.text = "Full grid \n Merge Penguins!";
        buyPriceText.color = textFullRoomColor;
        buyButtonSprite.sprite = fullPenguinsButton;
        AudioController.instance.PlaySound("full_grid");
        yield return new WaitForSeconds(2f);
        buyButton.enabled = true;
        animatingFullRoomButton = false;
        UpdateUI();
    }

    public void SetPenguin(PenguinSO penguin, int maxUnlockedPenguinOrder)
    {
        this.maxUnlockedPenguinOrder = maxUnlockedPenguinOrder;

        SetBasePrices(penguin);

        // For the next penguin after the highest unlocked, order is max + 1 and diference is 4.
        // For example, max 4 and order 5 take this branch.
        int diference = penguin.order - maxUnlockedPenguinOrder + 3;
        if (penguin.order == maxUnlockedPenguinOrder + 1 && diference >= 0)
        {
            SetNewPinguData(penguin);
        }
        else if (penguin.order > maxUnlockedPenguinOrder)
        {
            // Locked beyond the next penguin: only the unknown text stays visible and the buy
            // button is hidden.
            unknownPenguinText.enabled = true;
            penguinImage.enabled = false;
            penguinIdText.enabled = false;
            penguinNameText.enabled = false;
            buyButtonSprite.gameObject.SetActive(false);
        }
        else
        {
            // An unlocked penguin shows nothing new until OnCompleteLoadingPenguin fills the slot
            // and sets the price.
            penguinData = penguin;

            penguinData.SpriteUIReference.LoadAsset<Sprite>().Completed += OnCompleteLoadingPenguin;
        }
    }

    void SetNewPinguData(PenguinSO penguin)
    {
        unknownPenguinText.enabled = false;
        penguinImage.sprite = newPinguSprite;
        penguinImage.enabled = true;
        penguinIdText.enabled = false;
        penguinNameText.enabled = true;
        penguinNameText.text = LocalizeText.GetTextOnRow(Google2u.Game.rowIds.NEW_PENGUIN);
        buyButtonSprite.gameObject.SetActive(true);

        penguinData = penguin;

        // With order = max + 1 the argument is max - (max + 2) = -2, so the new penguin costs
        // basePrice4 in diamonds.
        SetPenguinPrice(GetPriceByOrderDifference(maxUnlockedPenguinOrder - (penguinData.order + 1)), GlobalData.CURRENCY_TYPE.Diamonds);
    }

    public void ReleaseMemory()
    {
        // The placeholder and an empty image were not loaded through Addressables, so only a
        // loaded sprite is released.
        if (penguinImage.sprite == null || penguinImage.sprite == newPinguSprite)
        {
            return;
        }

        var spriteToRelease = penguinImage.sprite;
        penguinImage.sprite = null;
        Addressables.ReleaseAsset<Sprite>(spriteToRelease);
    }

    void OnCompleteLoadingPenguin(IAsyncOperation<Sprite> loadingOperation)
    {
        // Frees the sprite left by a previous SetPenguin before the new one replaces it.
        ReleaseMemory();

        penguinImage.sprite = loadingOperation.Result;
        penguinIdText.text = (penguinData.id + 1).ToString();
        penguinNameText.text = LocalizeText.GetTextOnRow(penguinData.penguinName);
        unknownPenguinText.enabled = false;
        penguinImage.enabled = true;
        penguinIdText.enabled = true;
        penguinNameText.enabled = true;
        buyButtonSprite.gameObject.SetActive(true);

        // Penguins from order 3 up that are within two orders of the highest unlocked cost
        // diamonds; the rest cost coins. For example, with max 10, orders 8, 9 and 10 give
        // differences 2, 1 and 0 and prices basePrice1, basePrice2 and basePrice3, while order 7
        // uses coinBuyBasePrice.
        int currentDiference = penguinData.order - maxUnlockedPenguinOrder + 2;
        if (penguinData.order - 3 >= 0 && currentDiference >= 0)
        {
            int orderDifference = maxUnlockedPenguinOrder - penguinData.order;
            SetPenguinPrice(GetPriceByOrderDifference(orderDifference), GlobalData.CURRENCY_TYPE.Diamonds);
        }
        else
        {
            SetPenguinPrice(penguinData.coinBuyBasePrice, GlobalData.CURRENCY_TYPE.Coins);
        }
    }

    private void SetPenguinPrice(int value, GlobalData.CURRENCY_TYPE currencyType)
    {
        purchaseValue = value;
        buyCurrency = currencyType;
        UpdateUI();
    }

    void UpdateUI()
    {
        if (animatingFullRoomButton)
        {
            return;
        }
        buyPriceText.text = purchaseValue.ToString();

        // The sprite depends only on the currency. Whether the player can afford the price shows
        // in the text color alone, checked against coins or gems.
        switch (buyCurrency)
        {
            case GlobalData.CURRENCY_TYPE.Coins:
                if (purchaseValue <= CurrencyManager.Instance.coinsData.totalCoins)
                {
                    buyButtonSprite.sprite = coinButtonEnabled;
                    buyPriceText.color = textEnabledColor;
                }
                else
                {
                    buyButtonSprite.sprite = coinButtonEnabled;
                    buyPriceText.color = textDisabledColor;
                }

                break;
            case GlobalData.CURRENCY_TYPE.Diamonds:
                if (purchaseValue <= CurrencyManager.Instance.Gems)
                {
                    buyButtonSprite.sprite = diamondButtonEnabled;
                    buyPriceText.color = textEnabledColor;
                }
                else
                {
                    buyButtonSprite.sprite = diamondButtonEnabled;
                    buyPriceText.color = textDisabledColor;
                }
                break;
        }
    }

    void OnEnable()
    {
        // Subscribed only while enabled, so price colors follow balance changes; OnDisable undoes
        // this.
        CurrencyManager.Instance.CoinsChanged += OnCoinsChanged;
        CurrencyManager.Instance.GemsChanged += OnDiamondsChanged;
    }

    private void OnDisable()
    {
        // The null check keeps unsubscribing from failing if the manager is already gone.
        if (CurrencyManager.Instance != null)
        {
            CurrencyManager.Instance.CoinsChanged -= OnCoinsChanged;
            CurrencyManager.Instance.GemsChanged -= OnDiamondsChanged;
        }
        // A deactivated GameObject stops its coroutines, so the full-grid state is reset here in
        // case it was cut short.
        buyButton.enabled = true;
        animatingFullRoomButton = false;
    }

    private void OnCoinsChanged(int newCoins, int amount)
    {
        if (buyCurrency == GlobalData.CURRENCY_TYPE.Coins)
        {
            UpdateUI();
        }
    }

    void OnDiamondsChanged(int newDiamonds, int amount)
    {
        if (buyCurrency == GlobalData.CURRENCY_TYPE.Diamonds)
        {
            UpdateUI();
        }
    }

    void SetBasePrices(PenguinSO penguin)
    {
        int increaseMultiplier = 2;
        // Each step doubles the previous price and subtracts 1. For example, diamondBuyBasePrice 5
        // gives 9, 17, 33 and 65.
        basePrice1 = penguin.diamondBuyBasePrice * increaseMultiplier - 1;
        basePrice2 = basePrice1 * increaseMultiplier - 1;
        basePrice3 = basePrice2 * increaseMultiplier - 1;
        basePrice4 = basePrice3 * increaseMultiplier - 1;
    }

    int GetPriceByOrderDifference(int orderDifference)
    {
        int value = 0;

        // Maps the order difference to a base price: -2 (the next, locked penguin) to basePrice4,
        // 0 to basePrice3, 1 to basePrice2 and 2 to basePrice1. Any other value, such as -1,
        // returns 0.
        switch (orderDifference)
        {
            case -2:
                value = basePrice4;
                break;
            case 0:
                value = basePrice3;
                break;
            case 1:
                value = basePrice2;
                break;
            case 2:
                value = basePrice1;
                break;
        }

        return value;
    }
}
