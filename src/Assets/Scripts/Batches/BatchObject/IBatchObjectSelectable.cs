/// <summary>
/// Declares no members, so implementing it adds no behaviour to a type.
/// </summary>
public interface IBatchObjectSelectable
{
}
