/// <summary>
/// How far the player got in the intro, in order
/// </summary>
public enum FinishedIntroState
{
    None,
    FirstCinematic,
    Gameplay,
    SecondCinematic
}
