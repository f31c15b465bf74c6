// Stand-in for Unity's audio mixer (UnityEngine.Audio): snapshots that record the last transition.
namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        /// <summary>Hosting API: the snapshot last transitioned to.</summary>
        public static AudioMixerSnapshot Current;

        public void TransitionTo(float timeToReach)
        {
            Current = this;
        }
    }
}
