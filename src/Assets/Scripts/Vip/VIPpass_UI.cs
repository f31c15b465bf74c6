/*
 * Shows the VIP pass screen, resetting its animator so the animation starts over, and plays the
 * pass sound.
 */
using UnityEngine;

public class VIPpass_UI : MenuScreen
{
    public Animator vipAnimator;

    public override void Show(float animationTime, TransitionAnimation animationType)
    {
        base.Show(animationTime, animationType);
        vipAnimator.Rebind();
        AudioController.instance.PlaySound("vip_pass");
    }

    public override MenuScreenId ScreenId => MenuScreenId.VipPassUI;
}
