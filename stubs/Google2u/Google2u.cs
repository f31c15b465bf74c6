// Stand-in for the Google2u plug-in (Google2u): the two base interfaces of its generated sheet classes.
namespace Google2u
{
    public interface IGoogle2uRow
    {
        string GetStringData(string in_colID);
    }

    public interface IGoogle2uDB
    {
        IGoogle2uRow GetGenRow(string in_rowString);
    }
}
