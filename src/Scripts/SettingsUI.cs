/*
 * Settings screen with toggles for music and sound effects and a label for the current language.
 * Button sprites are refreshed from AudioController on each show and after each toggle. The
 * language label follows LocalizeText.CurrentLenguage; it is updated at start, after
 * ChangeLanguage, and on every LanguageChanged event until the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsUI : MenuScreen
{
    public Button musicButton;
    public Button fxButton;
    public Sprite enabledButtonSprite;
    public Sprite disabledButtonSprite;

    public Text currentLanguageText;

    public override void Show(float animationTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange)
    {
        base.Show(animationTime, animationType);
        // True updates the music button and false the effects button, so both calls are needed to
        // refresh both buttons.
        SetButtonState(true);
        SetButtonState(false);
    }

    private void Start() {
        LanguageController.LanguageChanged += ChangeCurrentLanguageText;
        // The label is set once here because the event only covers later changes.
        this.ChangeCurrentLanguageText();
    }

    private void OnDestroy() {
        LanguageController.LanguageChanged -= ChangeCurrentLanguageText;
    }

    public override MenuScreenId ScreenId { get { return MenuScreenId.SettingsUI; } }

    public void ToggleMusic() {
        // AudioController flips the setting first, so the sprite reads the new state.
        AudioController.instance.ToggleMusic();
        SetButtonState(true);
    }

    public void ToggleFX() {
        AudioController.instance.ToggleFX();
        SetButtonState(false);
    }

    /// <summary>
    /// Both buttons share one pair of sprites; the bool picks which button is painted and which
    /// audio flag is read.
    /// </summary>
    private void SetButtonState(bool isMusic) {
        if (isMusic)
        {
            musicButton.image.sprite = AudioController.instance.IsMusicOn() ? enabledButtonSprite : disabledButtonSprite;
            return;
        }
        fxButton.image.sprite = AudioController.instance.AreFxOn() ? enabledButtonSprite : disabledButtonSprite;
    }

    public void ChangeLanguage(int newLanguage) {
        LanguageController.instance.ChangeLanguage(newLanguage);
        // The label is also set directly here, without waiting for the event.
        this.ChangeCurrentLanguageText();
    }
    private void ChangeCurrentLanguageText() {
        // Each listed language is shown by its own name in its own script. Indonesian is labelled
        // Melayu, and any other language leaves the label unchanged.
        switch (LocalizeText.CurrentLenguage) {
            case SystemLanguage.English:
            this.currentLanguageText.text = "English";
                break;
            case SystemLanguage.French:
            this.currentLanguageText.text = "Français";
                break;
            case SystemLanguage.Portuguese:
            this.currentLanguageText.text = "Português";
                break;
            case SystemLanguage.Russian:
            this.currentLanguageText.text = "Русский";
                break;
            case SystemLanguage.Japanese:
            this.currentLanguageText.text = "日本語";
                break;
            case SystemLanguage.German:
            this.currentLanguageText.text = "Deutsch";
                break;
            case SystemLanguage.Italian:
            this.currentLanguageText.text = "Italiano";
                break;
            case SystemLanguage.Spanish:
            this.currentLanguageText.text = "Español";
                break;
            case SystemLanguage.Korean:
            this.currentLanguageText.text = "한국어";
                break;
            case SystemLanguage.ChineseSimplified:
            this.currentLanguageText.text = "简";
                break;
            case SystemLanguage.ChineseTraditional:
            this.currentLanguageText.text = "繁";
                break;
            case SystemLanguage.Thai:
            this.currentLanguageText.text = "ภาษาไทย";
                break;
            case SystemLanguage.Indonesian:
            this.currentLanguageText.text = "Melayu";
                break;
            default:
                break;
        }
    }
}
