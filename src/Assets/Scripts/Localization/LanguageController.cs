/*
 * Stores a player-chosen language in PlayerPrefs under FORCEDLANGUAGE, sets it as LocalizeText's
 * shared current language and raises LanguageChanged so listeners refresh. On Start it reapplies
 * any stored choice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LanguageController : MonoBehaviour
{
    public static LanguageController instance;

    public delegate void LanguageEvent();
    public static event LanguageEvent LanguageChanged;

    /// <summary>
    /// Maps a dropdown index to a language. The order matches LocalizeText.CurrentLanguageIndex, so
    /// index 3 gives French here and CurrentLanguageIndex maps French back to 3.
    /// </summary>
    private SystemLanguage[] RealLanguageIDs = { SystemLanguage.Unknown, SystemLanguage.English, SystemLanguage.Spanish, SystemLanguage.French, SystemLanguage.Portuguese, SystemLanguage.Russian, SystemLanguage.ChineseSimplified, SystemLanguage.ChineseTraditional, SystemLanguage.Japanese, SystemLanguage.German, SystemLanguage.Italian, SystemLanguage.Korean, SystemLanguage.Thai, SystemLanguage.Indonesian };


    private void Start()
    {
        instance = this;
        ForceLanguage();
    }

    private void ForceLanguage(SystemLanguage option)
    {
        PlayerPrefs.SetInt("FORCEDLANGUAGE", (int)option);
        LocalizeText.CurrentLenguage = option;
        if (LanguageChanged != null) LanguageChanged();
    }

    private void ForceLanguage()
    {
        if (PlayerPrefs.HasKey("FORCEDLANGUAGE"))
        {
            LocalizeText.CurrentLenguage = (SystemLanguage)PlayerPrefs.GetInt("FORCEDLANGUAGE");
            if (LanguageChanged != null) LanguageChanged();
        }
    }

    /// <summary>
    /// languageIndex must be 0 to 13 or the array lookup throws. Index 0 stores Unknown, which
    /// CurrentLanguageIndex gives the same index as English.
    /// </summary>
    public void ChangeLanguage(int languageIndex)
    {
        PlayerPrefs.SetInt("dropdownIndex", languageIndex);
        ForceLanguage(RealLanguageIDs[languageIndex]);
    }

}
