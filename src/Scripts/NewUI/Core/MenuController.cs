/*
 * Gives the rest of the UI one static entry point to the menu stack. Awake indexes the serialized
 * menuScreens by their ScreenId, and each id-based call resolves a screen there before delegating
 * to the MenuSystem on the same object. Root screens always open with a scale animation, while sub
 * screens default to sliding in from the bottom.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MenuSystem))]
public class MenuController : MonoBehaviour
{
    public static MenuController instance;
    public MenuScreen[] menuScreens;

    /// <summary>
    /// Built once in Awake. Screens not listed in menuScreens cannot be shown by id.
    /// </summary>
    Dictionary<MenuScreenId, MenuScreen> menuScreensDictionary = new Dictionary<MenuScreenId, MenuScreen>();
    MenuSystem menuSystem;
    private void Awake()
    {
        instance = this;

        menuSystem = GetComponent<MenuSystem>();

        foreach (var screen in menuScreens)
        {
            // Dictionary.Add throws on a duplicate key. Two screens sharing an id, including the
            // None returned by the base ScreenId, fail here.
            menuScreensDictionary.Add(screen.ScreenId, screen);
        }
    }
    
    public MenuScreen ShowScreen(MenuScreen screenToShow, float timeToShow = 0.3f)
    {
        // Always uses ScaleChange. Calling this for the screen that is already current closes it
        // instead, via MenuSystem.ShowScreen.
        return menuSystem.ShowScreen(screenToShow, timeToShow, MenuScreen.TransitionAnimation.ScaleChange);
    }
    public MenuScreen ShowScreen(MenuScreenId screenToShowId, float timeToShow = 0.3f)
    {
        return ShowScreen(GetScreenById(screenToShowId), timeToShow);
    }

    public MenuScreen ShowSubScreen(MenuScreen subMenuScreen, float timeToShow = 0.3f, bool hidePreviousScreen = false, MenuScreen.TransitionAnimation transitionAnimation = MenuScreen.TransitionAnimation.FromBottomPosition)
    {
        return menuSystem.ShowSubScreen(subMenuScreen, timeToShow, transitionAnimation, hidePreviousScreen);
    }
    public MenuScreen ShowSubScreen(MenuScreenId subMenuScreenId, float timeToShow = 0.3f, bool hidePreviousScreen = false, MenuScreen.TransitionAnimation transitionAnimation = MenuScreen.TransitionAnimation.FromBottomPosition)
    {
        return ShowSubScreen(GetScreenById(subMenuScreenId), timeToShow, hidePreviousScreen, transitionAnimation);
    }
    public MenuScreen GetScreenById(MenuScreenId menuId)
    {
        // Throws KeyNotFoundException for an id that was not registered in Awake.
        return menuScreensDictionary[menuId];
    }
    public bool IsScreenShowingById(MenuScreenId menuId)
    {
        // True for any screen anywhere in the history stack, not only the top one.
        return menuSystem.IsShowingScreen(GetScreenById(menuId));
    }
    public void GoBack(float fade = 0.3f)
    {
        menuSystem.GoBack(fade);
    }

    public void ClosePopUp(MenuScreen menuToClose, float timeToClose = 0.5f, MenuScreen.TransitionAnimation animationType = MenuScreen.TransitionAnimation.ScaleChange)
    {
        // Hides the screen directly, bypassing MenuSystem, so the history stack is left unchanged.
        menuToClose.Hide(timeToClose, animationType);
    }

    public void CloseAllScreens()
    {
        // Uses a fixed 0.1 s hide regardless of the screens' own timings.
        menuSystem.ExitAll(0.1f);
    }

    public MenuScreen CurrentScreen { get { return menuSystem.CurrentScreen; } }
}
