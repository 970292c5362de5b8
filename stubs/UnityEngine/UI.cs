// Stand-in for the Unity engine, written for this project: not Unity's code.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
