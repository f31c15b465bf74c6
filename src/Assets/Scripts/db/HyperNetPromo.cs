/*
 * Claims promo codes from a remote endpoint. It posts the slugged code and a device id as form
 * fields, parses the JSON reply into NetReward, and raises a static success or failure event.
 * SlugKey is the shared normalizer that SafeController also uses for its local keys.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class NetReward {
    public string slug;
    public string gane;
    public string token;
    public string status;
    public string created;
    public string reply;
    public NetRewardBundle[] bundles;
}

[System.Serializable]
public class NetRewardBundle {
    public string reward_type;
    public int quantity;
}

public class HyperNetPromo : MonoBehaviour {
    public delegate void RewardSuccessEvent(NetReward netReward);
    public static event RewardSuccessEvent SuccesfullPromoEvent;
    public delegate void RewardFailedEvent(string response);
    public static event RewardFailedEvent FailedPromoEvent;
    public static HyperNetPromo instance;
    public const string URL = "https://promo.example/api/claimV2/";
    /// <summary>
    /// Keeps the last parsed response, but nothing shown here reads it.
    /// </summary>
    static NetReward root;
    static string rawJson;
    static bool initialized = false;
    void OnEnable() {
        // Only the first enabled instance is kept.
        if (instance == null) {
            instance = this;
        }
    }
    // for testin only
    public void CallPromoTest() {
        StartCoroutine(CallPromoCodeRutine("ssl", "00049"));
    }

    public void CallPromoCode(string promoCode) {
        // A null or empty code starts no request and raises no event.
        if (!string.IsNullOrEmpty(promoCode)) {
            StartCoroutine(CallPromoCodeRutine(promoCode));
        }
    }
    IEnumerator CallPromoCodeRutine(string key, string uuid = "") {
        key = SlugKey(key);
        // Falls back to the device's unique identifier when no uuid is given.
        uuid = string.IsNullOrEmpty(uuid) ? SystemInfo.deviceUniqueIdentifier : uuid;
        Debug.Log(string.Format("WWW Request: uuid-{0} reward-{1}", uuid, key));
        WWWForm form = new WWWForm();
        form.AddField("uuid", uuid);
        form.AddField("reward", key);
        WWW www = new WWW(URL, form);
        yield return www;
        // Success here means only that the request completed without a transport error; the body
        // is parsed and passed on whatever its status field says.
        if (www.error == null) {
            Debug.Log(string.Format("WWW Succes: {0}", www.text));
            rawJson = www.text;
            initialized = true;
            root = JsonUtility.FromJson<NetReward>(www.text);
            if (SuccesfullPromoEvent != null) {
                SuccesfullPromoEvent(root);
            }
        }
        else {
            Debug.Log(string.Format("WWW Error: {0}", www.error));
            if (FailedPromoEvent != null) {
                FailedPromoEvent("(=u.u=)");
            }
        }
    }

    /// <summary>
    /// Lowercases the input and removes spaces only. Example: "My Code" becomes "mycode".
    /// </summary>
    public static string SlugKey(string s) {
        s = s.ToLower();
        string chars = " ";
        s = s.Replace(chars, "");
        return s;
    }
}
