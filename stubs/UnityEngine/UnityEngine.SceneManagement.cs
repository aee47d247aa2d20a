// A plain stand-in for the Unity engine's scene manager, not Unity's code: no scene is loaded, the index is kept for
// the host to read, and the objects of the scene that was running end.
namespace UnityEngine.SceneManagement
{
public struct Scene
{
public int buildIndex;
}

public static class SceneManager
{
static Scene active;

public static void LoadScene(int sceneBuildIndex)
{
	// Changes at once, unlike Unity, which loads on the next frame.
	active.buildIndex = sceneBuildIndex;
	GameObject.all.Clear();
}

public static Scene GetActiveScene()
{
	return active;
}
}
}
