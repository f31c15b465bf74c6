/*
 * Gathers the kinds the game shares as enums: rewards, currencies, rooms, skins, missions,
 * difficulties, upgrades and events. It also holds constant pool keys for particles, a cache of
 * animator parameter ids and the message class that event listeners receive.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's global enums and constants
/// </summary>
public static class GlobalData
{
    public enum RewardsType
    {
        None,
        Coins,
        Gems,
        PuzzlePiece,
        Collectible
    }

    public enum CURRENCY_TYPE
    {
        Coins,
        Diamonds,
        SeeAd
    }

    /// <summary>
    /// MainRoom, Fishing and ToyRoom are aliases with the same values 0, 1 and 2. Either name of a
    /// room therefore casts to the same index, as CameraMovement does to pick from roomPositions.
    /// </summary>
    public enum CameraRoomsIndex
    {
        MAIN_GAME = 0,
        FISHERMAN = 1,
        TOY_ROOM = 2,
        MainRoom = MAIN_GAME,
        Fishing = FISHERMAN,
        ToyRoom = TOY_ROOM
    }

    public enum SkinsID
    {
        DEFAULT,
        ICEBERG
    }

    public enum MissionsType
    {
        MergePenguins,
        CollectPenguins,
        CollectBatch,
        AccelerateBatch,
        CollectFishermanGift,
        CollectToy,
        CollectPuzzlePiece,
        CollectSparkle
    }

    public enum MissionDifficulty
    {
        Easy,
        Normal,
        Hard
    }

    public enum UPGRADE_TYPE
    {
        DoubleCoins,
        FasterTapper,
        MiracleOfLife
    }

    /// <summary>
    /// Each value is a key in NotificationsManager's listener table.
    /// </summary>
    public enum GAME_EVENTS
    {
        ON_UPGRADE_INITIALIZATION
    }

    /// <summary>
    /// Pool keys of the particles
    /// </summary>
    public static class ParticleKeys
    {
        public const string ConfettiFeedbackParticleKey = "confetti_feedback_particle";
        public const string PinguCoinParticleKey = "pingu_coin_particle";
    }

    public static class AnimatorParameters
    {
        /// <summary>
        /// Filled lazily by GetId and never cleared, so it grows by one entry for each distinct
        /// name.
        /// </summary>
        private static Dictionary<string, int> ids = new Dictionary<string, int>();

        /// <summary>
        /// Animator id of a parameter, hashed once
        /// </summary>
        public static int GetId(string name)
        {
            int id;
            // On a miss, the name is hashed with Animator.StringToHash and stored, so later calls
            // for the same name skip the hashing.
            if (!ids.TryGetValue(name, out id))
            {
                id = Animator.StringToHash(name);
                ids.Add(name, id);
            }
            return id;
        }
    }

    /// <summary>
    /// Message posted through the NotificationsManager
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// The object that posted the message, handed to every listener along with the
        /// notification.
        /// </summary>
        public object sender;
    }
}
