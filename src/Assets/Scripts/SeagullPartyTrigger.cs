/*
 * Runs the party that follows a seagull reward. It restarts the party object's animator, shows the
 * object, raises PartyActivated and schedules DisableParty after 30 seconds. DisableParty pays the
 * seagull controller's selected reward amount in coins, hides the party and raises
 * PartyDeactivated, but it does nothing while no reward is selected.
 */
using UnityEngine;

public class SeagullPartyTrigger : MonoBehaviour
{
    public static SeagullPartyTrigger instance;

    public OnPartyEvent PartyActivated;
    public OnPartyEvent PartyDeactivated;

    public bool IsPartyActive { get; private set; }

    public GameObject partyObject;

    void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        SeagullController.instance.SeagullReward += OnSeagullReward;
    }

    private void OnSeagullReward()
    {
        partyObject.GetComponent<Animator>().Rebind();

        partyObject.SetActive(true);

        IsPartyActive = true;

        PartyActivated?.Invoke();

        Invoke("DisableParty", 30f);
    }

    public void DisableParty()
    {
        if (SeagullController.instance.SelectedReward == null)
            return;

        CurrencyManager.Instance.AddCoins(SeagullController.instance.SelectedReward.rewardAmount);

        partyObject.SetActive(false);

        IsPartyActive = false;

        PartyDeactivated?.Invoke();
    }

    public delegate void OnPartyEvent();
}
