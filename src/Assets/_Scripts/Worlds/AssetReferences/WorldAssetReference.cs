/*
 * Holds one world's Addressables reference to its floaties data. LoadAllCoroutine must run as a
 * coroutine and finish before FloatiesAssets is read, because the property is only set once the
 * asynchronous load completes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AddressableAssets;

[CreateAssetMenu(menuName = "Worlds/One World", fileName = "DefaultWorld", order = 10)]
public class WorldAssetRefSO : ScriptableObject
{
    [SerializeField] private AssetReferenceFloatiesSO floatiesHD;

    public FloatiesAssetRefSO FloatiesAssets { get; private set; }
    public AssetReferenceFloatiesSO FloatiesReference => floatiesHD;

    public IEnumerator LoadAllCoroutine()
    {
        var loadingFloaties = FloatiesReference.LoadAsset<FloatiesAssetRefSO>();
        yield return loadingFloaties;
        FloatiesAssets = loadingFloaties.Result;
    }
}
