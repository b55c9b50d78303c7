using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif


public class SimpleLoadScene : MonoBehaviour
{
    [HideInInspector]
    public string scene;
#if UNITY_EDITOR
    public SceneAsset sceneAsset;
    /// <summary>
    /// Copies the asset's name in the editor, since SceneAsset exists only in the editor.
    /// </summary>
    private void OnValidate()
    {
        if (sceneAsset)
            scene = sceneAsset.name;
    }
#endif
    public void LoadScene() => Loader.Load(scene);
}
