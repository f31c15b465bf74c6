/*
 * Colors the trails of the attached particle system from the current skin whenever skins load. The
 * particle type set in the inspector picks the source: the border color, the waves color, or a
 * mode that picks trail colors between the skin's two random wave gradients.
 */
using UnityEngine;

public class WavesSkin : MonoBehaviour
{
    public enum ParticleType
    {
        Border,
        NormalWaves,
        RandomColorWaves
    }

    public ParticleType particleType;

    private SkinsController skinsController;

    private ParticleSystem currentParticleSystem;

    private void Start()
    {
        currentParticleSystem = GetComponent<ParticleSystem>();

        skinsController = SkinsController.instance;

        skinsController.SkinsLoaded += SetParticleColors;
    }

    private void OnDestroy()
    {
        skinsController.SkinsLoaded -= SetParticleColors;
    }

    private void SetParticleColors()
    {
        // TrailModule is a struct that writes through to the particle system, so setting
        // colorOverLifetime on this copy changes the live trails.
        ParticleSystem.TrailModule tm = currentParticleSystem.trails;

        switch (particleType)
        {
            default:
                return;
            case ParticleType.Border:
                tm.colorOverLifetime = skinsController.CurrentSkinSO.borderColor;
                break;
            case ParticleType.NormalWaves:
                tm.colorOverLifetime = skinsController.CurrentSkinSO.wavesColor;
                break;
            case ParticleType.RandomColorWaves:
                SetGradients();
                break;
        }
    }

    private void SetGradients()
    {
        ParticleSystem.TrailModule tm = currentParticleSystem.trails;
        ParticleSystem.MinMaxGradient theGrad = tm.colorOverLifetime;

        theGrad.mode = ParticleSystemGradientMode.TwoGradients;
        // The two-gradient constructor sets the random-between-two-gradients mode itself.
        tm.colorOverLifetime = new ParticleSystem.MinMaxGradient(skinsController.CurrentSkinSO.randomWaveColor1, skinsController.CurrentSkinSO.randomWaveColor2);
    }
}
