// Stand-in for the Google2u plug-in (Google2u): the two base interfaces of its generated sheet classes.
namespace Google2u
{
    public interface IGoogle2uRow
    {
    }

    public interface IGoogle2uDB
    {
    }
}
