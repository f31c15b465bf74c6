using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Thin wrappers that send fixed-name custom events to Unity Analytics, each with its own parameter
/// dictionary.
/// </summary>
public class UnityAnalyticsManager : Singleton<UnityAnalyticsManager>
{
    /// <summary>
    /// Reports are grouped by these event names and by the parameter keys below, so renaming one
    /// separates new data from what was already collected.
    /// </summary>
    private const string UNLOCK_PENGUIN_EVENT_NAME = "unlock_penguin";
    private const string UNLOCK_FLOATIE_EVENT_NAME = "unlock_floatie";
    private const string ARRIVE_PENGUIN_EVENT_NAME = "arrive_penguin";
    private const string BUY_PENGUIN_EVENT_NAME = "buy_penguin";
    private const string SELL_PENGUIN_EVENT_NAME = "sell_penguin";
    private const string ACCELERATE_BATCH_EVENT_NAME = "accelerate_batch";

    /// <summary>
    /// Sends an event to unity analytics when an order penguin was created
    /// </summary>
    /// <param name="id">Sender penguin id</param>
    /// <param name="order">Sender penguin order</param>
    /// <param name="worldId">Current world id</param>
    public void UnlockPenguinEvent(int id, int order, int worldId)
    {
        // The keys "id", "order" and "worldId" recur across events so results can be compared;
        // keep the spelling identical everywhere.
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "id", id },
            { "order", order},
            {"worldId", worldId }
        };
        SendCustomEvent(UNLOCK_PENGUIN_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Sends an event to unity analytics when a new floatie is unmasked
    /// </summary>
    /// <param name="floatieIndex">Floatie index</param>
    public void UnlockFloatieEvent(int floatieIndex, int worldId)
    {
        // Floatie events use "index" rather than "id", so they do not line up with the penguin
        // events on that key.
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "index", floatieIndex },
            {"worldId", worldId }
        };
        SendCustomEvent(UNLOCK_FLOATIE_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Sends an event to unity analytics when a penguin arrived to our grid from the batch
    /// </summary>
    /// <param name="id">Sender penguin id</param>
    /// <param name="order">Sender penguin order</param>
    /// <param name="worldId">Current world id</param>
    /// <param name="maxUnlockedOrder">Max unlocked penguin order</param>
    public void ArrivePenguinEvent(int id, int order, int worldId, int maxUnlockedOrder)
    {
        // max_unlocked_order records the player's progress at the moment of the event, alongside
        // the penguin's own order.
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "id", id },
            { "order", order},
            {"worldId", worldId },
            { "max_unlocked_order", maxUnlockedOrder}
        };
        SendCustomEvent(ARRIVE_PENGUIN_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Sends an event to unity analytics when arriver penguin is bought by player
    /// </summary>
    /// <param name="id">Sender penguin id</param>
    /// <param name="order">Sender penguin order</param>
    /// <param name="worldId">Current world id</param>
    /// <param name="currencyType">Buy operation Currency</param>
    /// <param name="maxUnlockedOrder">Max unlocked penguin order</param>
    public void BuyPenguinEvent(int id, int order, int worldId, GlobalData.CURRENCY_TYPE currencyType, int maxUnlockedOrder)
    {
        // Currency goes out as the enum member's name, so renaming a CURRENCY_TYPE member changes
        // the reported value.
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "id", id },
            { "order", order},
            {"worldId", worldId },
            {"currency", currencyType.ToString() },
            { "max_unlocked_order", maxUnlockedOrder}
        };
        SendCustomEvent(BUY_PENGUIN_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Sends an event to unity analytics when a penguin is sold by player
    /// </summary>
    /// <param name="id">Sender penguin id</param>
    /// <param name="order">Sender penguin order</param>
    /// <param name="worldId">Current world id</param>
    /// <param name="maxUnlockedOrder">Max unlocked penguin order</param>
    public void SellPenguinEvent(int id, int order, int worldId, int maxUnlockedOrder)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "id", id },
            { "order", order},
            {"worldId", worldId },
            { "max_unlocked_order", maxUnlockedOrder}
        };
        SendCustomEvent(SELL_PENGUIN_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Sends an event to unity analytics when user accelerates the current batch
    /// </summary>
    /// <param name="currencyType">Currency used to accelerate the batch</param>
    /// <param name="acceleratedSeconds">Time accelerated</param>
    public void AccelerateBatchEvent(GlobalData.CURRENCY_TYPE currencyType, int acceleratedSeconds)
    {
        // acceleratedSeconds is sent as a raw integer count of seconds skipped.
        Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "currency", currencyType.ToString()},
            {"accelerated_seconds",acceleratedSeconds }
        };
        SendCustomEvent(ACCELERATE_BATCH_EVENT_NAME, parameters);
    }

    /// <summary>
    /// Send an event to unity analytics
    /// </summary>
    /// <param name="eventName">Custom event name</param>
    private void SendCustomEvent(string eventName)
    {
        Analytics.CustomEvent(eventName);
    }

    /// <summary>
    /// Send an event to unity analytics with parameters
    /// </summary>
    /// <param name="eventName"></param>
    private void SendCustomEvent(string eventName, Dictionary<string, object> parameters)
    {
        // Parameters are sent as given; each public method builds a fresh dictionary, so nothing
        // is shared between events.
        Analytics.CustomEvent(eventName, parameters);
    }
}
