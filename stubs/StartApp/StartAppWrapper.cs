// Stand-in for the StartApp ad SDK: there is no ad network here, so no ad loads and none is shown.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd()
        {
            Console.WriteLine("StartApp stand-in: loadAd asked; no ad network, no ad loaded");
        }

        // Answers false: no exit ad was shown, so the caller goes on as it would without one.
        public static bool onBackPressed(string gameObjectName)
        {
            Console.WriteLine("StartApp stand-in: onBackPressed from " + gameObjectName + "; no exit ad shown");
            return false;
        }
    }
}
