/*
 * Announces a new floatie. The caller sets its image through SetFloatieSprite. Each show fires the
 * animator's "restart" trigger, PlayOutAnimation plays the out state, and the OK button goes back.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewFloatieUI : MenuScreen
{
    [SerializeField] private Image flotiImage;

    public Animator newFlotiAnimator;
    private const string OutAnimationKey = "Out_NewFloti";

    public void SetFloatieSprite(Sprite floti) {
        flotiImage.sprite = floti;
    }

    public override MenuScreenId ScreenId => MenuScreenId.NewFloatieUI;

    protected override void HandleStartShowAnimation() {
        newFlotiAnimator.SetTrigger("restart");
    }

    public void PlayOutAnimation() {
        newFlotiAnimator.Play(OutAnimationKey);
    }

    public void OnOkButtonClick() {
        MenuController.instance.GoBack();
    }
}
