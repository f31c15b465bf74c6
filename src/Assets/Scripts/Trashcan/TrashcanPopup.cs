/*
 * Confirmation popup for deleting a mergeable object. SetData must run first to store the object
 * and show its sale price. Confirm releases and despawns it, plays coin particles and pays the
 * price when they finish; either button closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrashcanPopup : MenuScreen
{
    [SerializeField] private Text penguinSellCoinText;
    private MergeableObject deletingObject;

    public void SetData(MergeableObject deletingObject)
    {
        this.penguinSellCoinText.text = deletingObject.SalePrice + "";
        this.deletingObject = deletingObject;
    }

    public override MenuScreenId ScreenId => MenuScreenId.TrashcanPopupUI;

    public void Confirm()
    {
        deletingObject.baseReference.Release();
        deletingObject.Despawn(DespawnType.ByRecycle);

        // The particle count is half the price, kept between 2 and 8: a price of 30 gives 8 coins
        // and a price of 3 gives 2.
        ParticleManager.instance.SpawnBunchOfParticles(
                Mathf.Clamp((deletingObject.SalePrice / 2), 2, 8), "coins_particle_ui", null, Vector3.zero, false, true, OnCompleteFirstCoinAnimation);
        MenuController.instance.GoBack(0.3f);
    }

    public void Cancel()
    {
        MenuController.instance.GoBack(0.3f);
    }

    private void OnCompleteFirstCoinAnimation()
    {
        CurrencyManager.Instance.AddCoins(deletingObject.SalePrice);
    }
}
