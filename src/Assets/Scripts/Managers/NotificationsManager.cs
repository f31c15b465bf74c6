/*
 * Keeps one multicast delegate for each game event. AddListener combines a listener into it, and
 * PostNotification calls every listener combined for that event, in the order they were added.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// In-game event bus: delivers each posted notification to the listeners of its event
/// </summary>
public class NotificationsManager : Singleton<NotificationsManager>
{
    private Dictionary<GlobalData.GAME_EVENTS, Action<GlobalData.Notification>> listeners = new Dictionary<GlobalData.GAME_EVENTS, Action<GlobalData.Notification>>();

    public void AddListener(GlobalData.GAME_EVENTS gameEvent, Action<GlobalData.Notification> listener)
    {
        Action<GlobalData.Notification> eventListeners;
        // On a miss, TryGetValue leaves eventListeners null, and null plus a listener is just that
        // listener, so the first listener needs no special case. Adding the same listener twice
        // makes it run twice.
        listeners.TryGetValue(gameEvent, out eventListeners);
        listeners[gameEvent] = eventListeners + listener;
    }

    public void PostNotification(GlobalData.Notification notification, GlobalData.GAME_EVENTS gameEvent)
    {
        Action<GlobalData.Notification> eventListeners;
        // Posting an event that has no listeners does nothing.
        if (listeners.TryGetValue(gameEvent, out eventListeners))
        {
            eventListeners(notification);
        }
    }
}
