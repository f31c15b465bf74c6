/*
 * Asset holding everything a skin changes: its ID and gem price, the floati sprites, the camera,
 * wave and border colors, two gradients for random-colored waves, and the background.
 * backgroundPoolKey is the child name that BackgroundSkin looks up.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

[CreateAssetMenu(fileName = "DefaultSkins", menuName = "Skins Data")]
public class SkinSO : ScriptableObject
{
    public GlobalData.SkinsID skinID;
    public int gemPrice;

    public Sprite floati1Sprite;
    public Sprite floati2Sprite;
    public Sprite floati3Sprite;
    public Sprite floati4Sprite;
    public Sprite floati5Sprite;
    public Sprite floati6Sprite;
    public Sprite ghostFloatiSprite;
    public Sprite premiumFloatiSprite;

    public Color mainCameraColor;
    public Color wavesColor;
    public Color borderColor;
    public Gradient randomWaveColor1;
    public Gradient randomWaveColor2;

    public AssetReference backgroundPrefab;
    public string backgroundPoolKey;
}
