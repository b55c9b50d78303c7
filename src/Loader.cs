using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine.SceneManagement;


public class Loader : MonoBehaviour
{
#if UNITY_EDITOR
    public void LoadScene(SceneAsset scene)
    {
        Load(scene.name);
    }
#endif

    public void Quit()
    {
        QuitGame();
    }

    /// <summary>
    /// Loads by name, so the scene must be listed in the build settings.
    /// </summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    /// <summary>
    /// Quit is ignored while playing in the editor.
    /// </summary>
    public static void QuitGame()
    {
        Application.Quit();
    }
}
