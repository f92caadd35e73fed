using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a race round. ManagerNew stores the round's settings and shows the loading canvas, then
/// hands the round's scene name here.
/// </summary>
public class RoundOPner : MonoBehaviour
{
    public void loadingLevel(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
