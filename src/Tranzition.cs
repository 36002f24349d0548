/*
 * Loads a scene by build index after a short delay, optionally saving character data first. When
 * PlayAdd is set, it may show an interstitial ad instead of loading.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tranzition : MonoBehaviour
{
    public static bool AdIsPlayng = false;
    public int SceneIDs;
    public int LevelMax;
    public static int Nrs;
    public bool PlayAdd;
    public bool SaveChar;

    void Start()
    {

    }

    public void LoadNextScene(int SceneID)
    {
        // Activated first because a coroutine cannot start on an inactive object.
        gameObject.SetActive(true);
        SceneIDs = SceneID;

        StartCoroutine(LoadAsync());
    }


    public void changeSaveCharacter(bool S)
    {
        SaveChar = S;
    }
  

    IEnumerator LoadAsync()
    {
        if (SaveChar)
        {
            SerilizeElements.SaveCharacter();
        }

        BannerAddControl.HideBanner2();

        float n;
        // The delay is 2 seconds when an ad may play and 0.5 otherwise, counted down in frame
        // time.
        if (PlayAdd)
        {
            n = 2.0f;
        }
        else
        {
            n = 0.5f;
        }
        while (n > 0)
        {
            n -= Time.deltaTime;
            yield return null;
        }


        if (PlayAdd)
        {
            if (GeneralManager.ActiveAds)
            {
                // The ad needs ads enabled, a loaded interstitial and at least 5 counted clicks.
                // On this path the scene is not loaded here: Nrs keeps its index and the click
                // count resets to 0.
                if (AdMob.interstitial.IsLoaded() && GeneralManager.NrClickuri > 4)
                {
                    try
                    {
                        AdIsPlayng = true;
                        // A missing Blackness object or child is only logged.
                        GameObject.Find("Blackness").transform.GetChild(0).gameObject.SetActive(true);
                    }
                    catch (System.Exception ex)
                    {
                        Debug.Log(ex);
                    }
                    GeneralManager.NrClickuri = 0;
                    Nrs = SceneIDs;
                    AdMob.showInterstitialAd();
                }
                else
                {
                    SceneManager.LoadSceneAsync(SceneIDs);
                }
            }
            else
            {
                SceneManager.LoadSceneAsync(SceneIDs);
            }
        }
        else
        {
            SceneManager.LoadSceneAsync(SceneIDs);
        }


        yield return null;
    }
}
