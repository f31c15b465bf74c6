/*
 * Sets a coin particle's label and returns objectToDespawn, which can differ from this object, to
 * the pool registered under poolKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class PinguCoinParticle : MonoBehaviour
{
    public string poolKey;
    public Text coinAmountText;
    public GameObject objectToDespawn;

    public void DespawnParticle()
    {
        Singleton<PoolManager>.Instance.Pools[poolKey].Despawn(objectToDespawn);
    }

    public void SetAmountText(int amount)
    {
        coinAmountText.text = amount.ToString();
    }

    public void SetText(string text)
    {
        coinAmountText.text = text;
    }
    
}
