// Stand-in for Unity's UI components (UnityEngine.UI) and the UnityEngine.SceneManagement namespace.
namespace UnityEngine.UI
{
	public class InputField : MonoBehaviour
	{
		public string text;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public Sprite overrideSprite;
	}
}

namespace UnityEngine.SceneManagement
{
	// Only here so that the scripts' using of this namespace compiles.
	public static class SceneManager
	{
	}
}
