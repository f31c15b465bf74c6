/*
 * A menu screen registered under the Credits id, with no behaviour beyond MenuScreen.
 */
using UnityEngine;

public class CreditsUI : MenuScreen {
    
    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.Credits;
        }
    }

}
