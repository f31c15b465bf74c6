/*
 * Runs the roulette screen. A spin request goes to RouletteManager, whose RouletteSuccess event
 * starts the wheel animation here. The wheel makes a set number of full turns that slow after each
 * turn, then eases to the rotation the manager picked. It then shows the reward for a few seconds
 * and grants it once its particles finish. isLooping covers the span from spin start until the
 * reward display ends, and while it is set, button and countdown updates are skipped.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


namespace Roulette
{
    public class RouletteUI : MenuScreen
    {
        public int rouletteLoops;
        public float timePerLoop;
        public int timeShowingReward = 5;
        /// <summary>
        /// Time scale of the spin tweens; it starts at 1 for each spin and shrinks after every
        /// turn.
        /// </summary>
        private float loopTime = 1f;

        public Button spinButton;
        public Button adSpinButton;
        public Text remainigAdsText;
        public Text spinButtonText;
        public Text rewardAmountText;
        public Image rewardImage;
        public GameObject spinObject;
        public GameObject closeButton;
        public GameObject rewardContainerObject;

        public Sprite normalSpinButton;
        public Sprite disabbledSpinButton;
        public Sprite normalADButton;

        public Sprite coinsSprite;
        public Sprite gemsSprite;
        public Sprite puzzleSprite;

        private Tween loopTween;
        private RouletteManager rouletteManager;

        private bool hasSetDelegates = false;
        private TimeSpan timeSpan;
        private bool isLooping;

        public override MenuScreenId ScreenId => MenuScreenId.RouletteUI;

        public override void Show(float scaleTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange)
        {
            base.Show(scaleTime, animationType);
            // The manager and its events are bound on first show; the flag keeps later shows from
            // adding duplicate handlers.
            if (rouletteManager == null)
            {
                rouletteManager = RouletteManager.instance;
            }
            if (!hasSetDelegates) {
                hasSetDelegates = true;
                rouletteManager.RouletteSuccess += OnRouletteSuccess;
                rouletteManager.RouletteTimerUpdate += OnRouletteTimerUpdate;
                rouletteManager.RouletteReset += SetButtons;
            }
            SetButtons();
        }

        public void SpinNormalRoulette()
        {
            rouletteManager.SpinRoulette();
        }

        public void SpinRouletteWithAD()
        {
            AdsController.Instance.SpinRouletteAD();
        }

        private void SpinWheel()
        {
            spinButton.image.sprite = disabbledSpinButton;
            adSpinButton.image.sprite = disabbledSpinButton;
            spinButton.interactable = false;
            adSpinButton.interactable = false;

            // GetReward's result is the rotation where the final ease stops.
            var finalRotation = rouletteManager.GetReward();
            loopTime = 1;
            // Each loop is one full 360-degree turn lasting timePerLoop at time scale 1.
            // OnStepComplete fires after every turn, and OnComplete fires after the last of
            // rouletteLoops turns.
            loopTween = spinObject.transform.DORotate(new Vector3(0, 0, 360), timePerLoop,RotateMode.FastBeyond360)
              .SetLoops(rouletteLoops)
              .SetEase(Ease.Linear)
              .OnStepComplete(OnRouletteLoopComplete)
              .OnComplete(() => FinalRouletteSpin(finalRotation));
              
            loopTween.timeScale = loopTime;
            closeButton.SetActive(false);
            isLooping = true;
        }

        private void OnRouletteLoopComplete()
        {
            // Each turn lowers the time scale by 0.1, so after three turns it is 0.7 and a turn
            // takes timePerLoop / 0.7. Once it falls to zero or below, it is held at 0.05, since a
            // time scale of zero would freeze the tween.
            loopTime -= 0.1f;

            if (loopTime <= 0)
            {
                loopTime = 0.05f;
            }
            loopTween.timeScale = loopTime;
        }

        private void FinalRouletteSpin(Vector3 finalRotation)
        {
            loopTween = spinObject.transform.DORotate(finalRotation, 0.5f, RotateMode.FastBeyond360).SetEase(Ease.OutQuart).OnComplete(OnRouletteFinish);
            // The final ease keeps the slowed time scale, so its 0.5 seconds stretch by the same
            // factor; at a scale of 0.5 it takes one second.
            loopTween.timeScale = loopTime;
        }

        private void OnRouletteSuccess()
        {
            this.SpinWheel();
        }

        private void OnRouletteFinish()
        {
            spinObject.SetActive(false);
            rewardContainerObject.SetActive(true);
            
            var awardedAmount = GiveReward();
            SetRewardsAssets(awardedAmount);
            // The wheel is set back to zero rotation while hidden, so the next spin starts from a
            // known angle.
            spinObject.transform.rotation = Quaternion.identity;
            // After timeShowingReward seconds (5 by default), FinishShowingRewards brings the
            // wheel back.
            Invoke("FinishShowingRewards", timeShowingReward);
            AudioController.instance.PlaySound("You Win3");
        }

        private void FinishShowingRewards()
        {
            spinObject.SetActive(true);
            rewardContainerObject.SetActive(false);
            // isLooping must be cleared before SetButtons, which returns early while it is set.
            isLooping = false;
            SetButtons();
            closeButton.SetActive(true);
        }

        private void SetRewardsAssets(int amount) {
            switch (rouletteManager.SelectedReward.rewardType) {
                case GlobalData.RewardsType.Coins:
                    rewardImage.sprite = coinsSprite;
                    break;
                case GlobalData.RewardsType.Gems:
                    rewardImage.sprite = gemsSprite;
                    break;
                case GlobalData.RewardsType.PuzzlePiece:
                    rewardImage.sprite = puzzleSprite;
                    break;
            }
            rewardAmountText.text = amount.ToString();
        }

        private int GiveReward()
        {
            // The rolled amount is truncated to an int, and the reward text shows it for every
            // reward type.
            int rewardAmount = (int)UnityEngine.Random.Range(rouletteManager.SelectedReward.minAndMaxAmount.x, rouletteManager.SelectedReward.minAndMaxAmount.y);
            switch (rouletteManager.SelectedReward.rewardType)
            {
                case GlobalData.RewardsType.Coins:
                    // Coins always fly as 10 particles, gems as one particle per gem, and a puzzle
                    // piece as one particle. The currency or piece is granted only in the
                    // particles' completion callback.
                    ParticleManager.instance.SpawnBunchOfParticles(10, "coins_particle_ui", null, Vector3.zero, false, true,
                        () => CurrencyManager.Instance.AddCoins(rewardAmount));
                    break;

                case GlobalData.RewardsType.Gems:
                    ParticleManager.instance.SpawnBunchOfParticles(rewardAmount, "gem_particle_ui", null, Vector3.zero, false, true, 
                        () => CurrencyManager.Instance.AddGems(rewardAmount));
                    break;

                case GlobalData.RewardsType.PuzzlePiece:
                    ParticleManager.instance.SpawnBunchOfParticles(1, "puzzle_piece_particle_ui", null, Vector3.zero, false, true, 
                        () => PuzzleController.instance.SetRandomPiecePendingByUnlockedCategories());
                    break;
            }
            return rewardAmount;
        }

        private void SetButtons()
        {
            if (isLooping)
            {
                return;
            }

            // There are three states. If the free spin is not yet used, the Spin button is shown.
            // If ad spins are left, the ad button shows with its count. Otherwise the spin button
            // is disabled and shows a countdown.
            if (!rouletteManager.HasSpunFirstRoulette())
            {
                spinButton.gameObject.SetActive(true);
                adSpinButton.gameObject.SetActive(false);
                spinButton.image.sprite = normalSpinButton;
                spinButtonText.text = "Spin!";
                spinButton.interactable = true;
            }
            else
            {
                if(rouletteManager.RemainingAds > 0)
                {
                    spinButton.gameObject.SetActive(false);
                    adSpinButton.gameObject.SetActive(true);
                    adSpinButton.image.sprite = normalADButton;
                    remainigAdsText.text = "x" + rouletteManager.RemainingAds;
                    adSpinButton.interactable = true;
                }
                else
                {
                    spinButton.gameObject.SetActive(true);
                    adSpinButton.gameObject.SetActive(false);
                    spinButton.image.sprite = disabbledSpinButton;
                    timeSpan = TimeSpan.FromSeconds(rouletteManager.RemainingTime);
                    // RemainingTime in seconds is formatted as HH:MM:SS, so 3725 shows 01:02:05.
                    // Hours wraps at 24, so whole days are not shown.
                    spinButtonText.text = string.Format("Come back in: {0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                    spinButton.interactable = false;
                }
            }
            
        }

        private void OnRouletteTimerUpdate()
        {
            // This rewrites the spin button text whatever state SetButtons left, except during a
            // spin.
            if (!isLooping)
            {
                timeSpan = TimeSpan.FromSeconds(rouletteManager.RemainingTime);
                spinButtonText.text = string.Format("Come back in: {0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
        }
    }
}
