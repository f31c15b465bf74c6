/// <summary>
/// Two directions, Down or Up; Down is zero, the default value.
/// </summary>
public enum DropdownDirection
{
    Down,
    Up
}
