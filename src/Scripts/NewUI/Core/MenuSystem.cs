/*
 * Runs the navigation stack for menu screens. screenHistory holds every screen opened in order,
 * and CurrentScreen is its top. ShowScreen swaps the top screen for a new one, ShowSubScreen
 * stacks one and can keep the screen beneath visible, GoBack reveals the previous entry and pops
 * the top, and ExitAll hides and clears everything. Each of these raises a static event after
 * showing or going back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuSystem : MonoBehaviour
{
    /// <summary>
    /// Keyed by GameObject name. A later screen with the same name overwrites an earlier one.
    /// </summary>
    private Dictionary<string, MenuScreen> screens = new Dictionary<string, MenuScreen>();
    private Stack<MenuScreen> screenHistory = new Stack<MenuScreen>();
    /// <summary>
    /// Scratch copy used only by GetPreviousScreen, so peeking never disturbs the real history.
    /// </summary>
    private Stack<MenuScreen> _screenHistory;
    public static System.Action OnShowedScreen;
    public static System.Action OnGoBack;

    public MenuScreen CurrentScreen
    {
        get
        {
            if(screenHistory.Count != 0)
            {
                return screenHistory.Peek();
            }
            return null;
        }
    }

    private void Awake()
    {
        // FindObjectsOfType returns only active objects, so screens already inactive in the scene
        // are not indexed.
        var screensInScene = FindObjectsOfType<MenuScreen>();
        foreach (var screen in screensInScene)
        {
            screens[screen.name] = screen;
        }
    }

    private void Start()
    {
        // Deactivates every screen except whatever is on top of the history at this point. At
        // scene start that normally means all of them.
        MenuScreen[] screensInScene = FindObjectsOfType<MenuScreen>();
        MenuScreen currentScreen = CurrentScreen;
        for (int i = 0; i < screensInScene.Length; i++)
        {
            MenuScreen curScreen = screensInScene[i];
            if (curScreen != currentScreen)
            {
                curScreen.gameObject.SetActive(false);
            }
        }
    }

    public MenuScreen GetScreen(string name)
    {
        return screens[name];
    }
    
    public MenuScreen ShowScreen(MenuScreen screen, float fade = 0.1f, MenuScreen.TransitionAnimation animationType = MenuScreen.TransitionAnimation.ScaleChange)
    {
        if(screen == null)
        {
            Debug.LogWarning("Attempting to show null Menu Screen");
            return null;
        }

        // Showing the current screen again works as a toggle. It goes back and returns null.
        if(CurrentScreen == screen)
        {
            GoBack();
            return null;
        }
        
        MenuScreen screenToHide = CurrentScreen;

        // The new screen is pushed on top of the old one rather than replacing it, so GoBack can
        // return to the screen being hidden.
        screenHistory.Push(screen);
        
        if(screenToHide != null)
        {
            screenToHide.Hide(fade, animationType);
            screen.Show(fade, animationType);
        }
        else
        {
            screen.Show(fade, animationType);
        }

        if(OnShowedScreen != null) OnShowedScreen();

        return screen;
    }

    public MenuScreen ShowSubScreen(MenuScreen subScreen, float fade = 0.1f, MenuScreen.TransitionAnimation animationType = MenuScreen.TransitionAnimation.ScaleChange, bool closePreviousWindow = false)
    {
        if (subScreen == null)
        {
            Debug.LogWarning("Attepting to show null MenuScreen");
            return null;
        }

        MenuScreen screenToHide = CurrentScreen;

        if(closePreviousWindow && screenToHide != null)
        {
            // CurrentScreen is still the old top here, because the push happens afterwards.
            screenToHide.Hide(0.1f, CurrentScreen.entryAnimation);
        }

        screenHistory.Push(subScreen);

        subScreen.Show(fade, animationType);

        if (OnShowedScreen != null) OnShowedScreen();

        return subScreen;
    }

    public void GoBack(float fade = 0.1f)
    {
        if(screenHistory.Count == 0)
        {
            return;
        }
        
        var previousScreen = GetPreviousScreen();

        // The previous screen is reshown with the animation it last entered with, before the top
        // is popped.
        if (previousScreen != null)
        {
            previousScreen.Show(0.1f, previousScreen.entryAnimation);
        }

        var top = screenHistory.Pop();

        top.Hide(fade, top.entryAnimation);

        if (OnGoBack != null) OnGoBack();
    }

    public MenuScreen GetPreviousScreen()
    {
        // Building a stack from a stack enumerates from the top down and reverses the order, so
        // copying twice restores it. For example, history [A, B, C] with C on top copies to [C, B,
        // A], then back to [A, B, C].
        _screenHistory = new Stack<MenuScreen>(new Stack<MenuScreen>(screenHistory));
        
        // Throws on an empty history. GoBack checks the count before calling this.
        _screenHistory.Pop();

        if(_screenHistory.Count != 0)
        {
            var previousScreen = _screenHistory.Peek();
            return previousScreen;
        }

        return null;
    }

    public bool IsShowingScreen(MenuScreen menuScreen)
    {
        return screenHistory.Contains(menuScreen);
    }

    public void ExitAll(float fade = 0.1f)
    {
        if(screenHistory.Count == 0)
        {
            return;
        }

        var top = screenHistory.Pop();
        top.Hide(fade, top.entryAnimation);

        // Below the top, only screens whose canvas is still enabled are hidden. Screens already
        // hidden by a swap are skipped.
        foreach (var screen in screenHistory)
        {
            if (screen.IsCanvasActive) screen.Hide(fade, screen.entryAnimation);
        }

        screenHistory.Clear();

        if (OnGoBack != null) OnGoBack();
    }
}
