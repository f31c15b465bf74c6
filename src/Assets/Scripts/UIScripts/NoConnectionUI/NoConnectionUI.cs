/*
 * Registers a menu screen under the NoConnectionUI id with no behavior beyond its base.
 */
using UnityEngine;

public class NoConnectionUI : MenuScreen
{

    public override MenuScreenId ScreenId => MenuScreenId.NoConnectionUI;
}
