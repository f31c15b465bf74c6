using System.Collections.Generic;

namespace Host
{
    public static partial class BootScene
    {
        /// <summary>The puzzle piece and the toy that fly to the screen when they are won</summary>
        static partial void AddStorePrefabs(List<PoolManager.PrefabEntry> prefabs)
        {
            AddPrefab(prefabs, "puzzle_piece_particle_ui", UIParticle("PuzzlePieceParticle", "puzzle_piece_particle_ui", "HomePageUI"));
            AddPrefab(prefabs, "toy_particle_ui", UIParticle("ToyParticle", "toy_particle_ui", "HomePageUI"));
        }
    }
}
