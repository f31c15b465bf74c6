/*
 * Fills a Text component with a localized cell from a Google2u Game sheet row, picking the column
 * from one static current language shared by all instances. Each instance subscribes to
 * LanguageController.LanguageChanged in Start and rebuilds its text whenever that event fires. The
 * language is read once per run, from the stored FORCEDLANGUAGE preference or else the device
 * language. After that only LanguageController changes it.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;

public class LocalizeText : MonoBehaviour
{
    public Google2u.Game.rowIds Row;
    public string prestring;
    public string poststring;
    public Text uiText;
    /// <summary>
    /// This field is static, so the first UpdateLanguage call in the run sets the language and
    /// every later instance skips reading it again.
    /// </summary>
    private static bool _updateSystemLenguage;
    public static SystemLanguage CurrentLenguage;

    // Use this for initialization
    void Start()
    {
        LanguageController.LanguageChanged += UpdateLanguage;
        UpdateLanguage();
    }

    public void UpdateLanguage()
    {
        Debug.Log(this + "-UpdateLanguage");

        if (!_updateSystemLenguage)
        {
            if (PlayerPrefs.HasKey("FORCEDLANGUAGE"))
            {
                CurrentLenguage = (SystemLanguage)PlayerPrefs.GetInt("FORCEDLANGUAGE");
                _updateSystemLenguage = true;
            }
            else
            {
                CurrentLenguage = Application.systemLanguage;
                _updateSystemLenguage = true;
            }
        }

        UpdateText();
    }

    void LanguageChanged()
    {
        UpdateText();
    }

    void UpdateText()
    {
        // Update all visible texts (the texts components )
        if (uiText != null)
        {
            // The pre- and post-strings are always joined with spaces, so prestring "x" with an
            // empty poststring gives "x text " with a trailing space.
            uiText.text = prestring + " " + GetTextOnRow(Row) + " " + poststring;
        }
        else
        {
            Debug.Log(gameObject.name);
        }
    }

    /// <summary>
    /// Maps the current language to a sheet column index from 1 to 13. Chinese shares 7 with
    /// ChineseTraditional, and any unlisted language, including Unknown, falls back to 1.
    /// </summary>
    public static int CurrentLanguageIndex()
    {
        switch (CurrentLenguage)
        {
            case SystemLanguage.English:
                return 1;
            case SystemLanguage.Spanish:
                return 2;
            case SystemLanguage.French:
                return 3;
            case SystemLanguage.Portuguese:
                return 4;
            case SystemLanguage.Russian:
                return 5;
            case SystemLanguage.ChineseSimplified:
                return 6;
            case SystemLanguage.ChineseTraditional:
                return 7;
            case SystemLanguage.Japanese:
                return 8;
            case SystemLanguage.German:
                return 9;
            case SystemLanguage.Italian:
                return 10;
            case SystemLanguage.Korean:
                return 11;
            case SystemLanguage.Thai:
                return 12;
            case SystemLanguage.Indonesian:
                return 13;
            case SystemLanguage.Chinese:
                return 7;
            default:
                return 1;
        }
    }
    public static string GetTextOnRow(Google2u.Game.rowIds id)
    {
        GameRow ROW = Google2u.Game.Instance.GetRow(id);
        int CurrentIndex = CurrentLanguageIndex();
        return ROW.GetStringDataByIndex(CurrentIndex);
    }

    public static string GetTextOnRow(Google2u.Penguins.rowIds id)
    {
        PenguinsRow ROW = Google2u.Penguins.Instance.GetRow(id);
        int CurrentIndex = CurrentLanguageIndex();
        return ROW.GetStringDataByIndex(CurrentIndex);
    }
}
