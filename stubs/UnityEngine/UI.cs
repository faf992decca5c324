// Stand-in for Unity's UI and social platform namespaces, not Unity: the members the scripts use, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }
    public class Image : Component { public float fillAmount = 1; }
    public class Button : Component { }
}

namespace UnityEngine.SocialPlatforms
{
    public class Local { }
}
