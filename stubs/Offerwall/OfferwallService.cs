// Stand-in for the offerwall service: always available, records how often it was shown; offers complete only through a test's own call.
namespace Offerwall
{
    public static class OfferwallService
    {
        public static int ShowCount;
        static int completedDiamonds;

        public static bool IsAvailable
        {
            get { return true; }
        }

        public static void Show()
        {
            ShowCount++;
        }

        // The diamonds of the offers completed since the last call.
        public static int TakeCompletedDiamonds()
        {
            int diamonds = completedDiamonds;
            completedDiamonds = 0;
            return diamonds;
        }

        // Tests only.
        public static void CompleteOffer(int diamonds)
        {
            completedDiamonds += diamonds;
        }
    }
}
