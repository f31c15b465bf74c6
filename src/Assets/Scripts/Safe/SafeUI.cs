/*
 * Screen for entering a code. TryReward sends the field text to SafeController when it is not
 * empty. The controller's success, fail and redeemed events write their outcome back into the same
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafeUI : MenuScreen
{
    [SerializeField] private InputField field;
    private SafeController safeController;

    private void Start() {
        safeController = SafeController.instance;
        safeController.RewardSuccess += OnRewardSuccess;
        safeController.RewardFail += OnRewardFail;
        safeController.RewardRedeemed += OnRewardRedeemed;
    }

    public override void Show(float animationTime, TransitionAnimation animationType)
    {
        base.Show(animationTime, animationType);
        // Each show resets the field to its placeholder text.
        ClearField();
    }

    public void TryReward()
    {
        if(!string.IsNullOrEmpty(field.text))
        {
            SafeController.instance.TryReward(field.text);
        }
    }

    private void OnRewardSuccess(string response)
    {
        // An empty response falls back to a fixed text.
        field.text = string.IsNullOrEmpty(response) ? "(=n.n=)" : response;
    }

    private void OnRewardFail(string response)
    {
        field.text = string.IsNullOrEmpty(response) ? "(=u.u=)" : response;
    }

    private void OnRewardRedeemed(string response)
    {
        // The response is ignored; a redeemed code shows the same text as an empty failure.
        field.text = "(=u.u=)";
    }

    public void ClearField()
    {
        field.text = "...";
    }

    public override MenuScreenId ScreenId => MenuScreenId.SafeUI;
}
