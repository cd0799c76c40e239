// A plain stand-in for the Unity engine's UI and Unity Ads, not the engine: UI parts keep the state
// the game's scripts set and read; no ad is ever ready.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady(string placementId) { return false; }
        public static void Show(string placementId) { }
    }
}
