// Stand-in for the Appodeal ad SDK: it records what the game hands it and shows no ad.
namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public static string appKey;
        public static int adTypes;

        public static void initialize(string appKey, int adTypes)
        {
            Appodeal.appKey = appKey;
            Appodeal.adTypes = adTypes;
        }
    }
}
