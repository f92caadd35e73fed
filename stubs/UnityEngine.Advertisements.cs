// Stand-in for Unity Ads (UnityEngine.Advertisements): not the ad service, only the members that
// ManagerNew calls. Placements are ready once initialised; showing one writes it to the console and
// hands the callback ShowResult.Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("Ads initialised with game id " + gameId);
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show()
        {
            Show("default placement", null);
        }

        public static void Show(ShowOptions options)
        {
            Show("default placement", options);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Ad shown: " + placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
