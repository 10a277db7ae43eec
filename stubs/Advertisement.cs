// Stand-in for the Unity Ads service: no ad is fetched or shown, the request is only logged.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Debug.Log("Advertisement.Show: interstitial");
        }
    }
}
