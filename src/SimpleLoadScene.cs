using UnityEngine;
using UnityEditor;


public class SimpleLoadScene : MonoBehaviour
{
    [HideInInspector]
    public string scene;
    public SceneAsset sceneAsset;
    /// <summary>
    /// Copies the asset's name in the editor, since SceneAsset exists only in the editor.
    /// </summary>
    private void OnValidate()
    {
        if (sceneAsset)
            scene = sceneAsset.name;
    }
    public void LoadScene() => Loader.Load(scene);
}
