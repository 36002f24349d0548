/*
 * Loads the scene named in SceneName two seconds after Start. NameScene is set right after the
 * coroutine starts, which is still before the load because the first wait yields.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TranzitionOutNew : MonoBehaviour
{
    public static bool AdIsPlayng = false;
    public static string NameScene;
    public string SceneName;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadAsync());
        NameScene = SceneName;
    }

    IEnumerator LoadAsync()
    {
        float n = 2.0f;

        while (n > 0)
        {
            n -= Time.deltaTime;
            yield return null;
        }

        SceneManager.LoadScene(SceneName);
    }
}
