/*
 * Takes a screenshot without the UI overlays and then saves it to the gallery. A click disables
 * the hiders' images and deactivates specialHide and GameObjectHide. CaptureScreen then asks
 * CaptureAndSave for a full screenshot, whose texture arrives through the static onScreenShot
 * event into the static screenshot field. After restoring the hiders and the previously active
 * specialHide objects, it starts SaveToGallery, which gets write permission, plays the sound and
 * flash, and saves the texture. GameObjectHide objects are not reactivated here.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TakeScreenshot : MonoBehaviour
{
    /// <summary>
    /// True from the click until CaptureScreen finishes restoring the overlays; the gallery save
    /// may still be running after that.
    /// </summary>
    public static bool TakingPhoto;
    public GameObject CameraFlash;
    private static AndroidJavaObject _activity = null;
    private const string MediaStoreImagesMediaClass = "android.provider.MediaStore$Images$Media";
    private bool[] specialHideActive;
    public GameObject[] hiders = new GameObject[5];
    public GameObject[] specialHide = new GameObject[2];
    public GameObject[] GameObjectHide = new GameObject[2];
    public bool Metod1;
    private static Texture2D screenshot;
    private CaptureAndSave snapShot;

    void Update()
    {
    }

    void Start()
    {
        // Only the specialHide objects that were active are shown again after the capture.
        specialHideActive = new bool[specialHide.Length];

        snapShot = FindObjectOfType<CaptureAndSave>();
        gameObject.GetComponent<Button>().onClick.AddListener(TakeScreenshotC);

        CaptureAndSaveEventListener.onScreenShotInvoker += OnScreenShot;
    }

    void OnDestroy()
    {
        // Unsubscribing keeps the static event from calling this component after it is destroyed.
        CaptureAndSaveEventListener.onScreenShotInvoker -= OnScreenShot;
    }


    private void TakeScreenshotC()
    {
        BannerAddControl.HideBanner2();

        TakingPhoto = true;
        for (int i = 0; i < hiders.Length; i++)
        {
            hiders[i].GetComponent<Image>().enabled = false;
        }
        for (int i = 0; i < specialHide.Length; i++)
        {
            if (specialHide[i].gameObject.activeSelf)
            {
                specialHideActive[i] = true;
            }
            else
            {
                specialHideActive[i] = false;
            }
            specialHide[i].SetActive(false);
        }
        for (int i = 0; i < GameObjectHide.Length; i++)
        {
            GameObjectHide[i].SetActive(false);
        }

        StartCoroutine(CaptureScreen());
    }

    private void OnScreenShot(Texture2D tex2D)
    {
        screenshot = tex2D;
    }

    public void SaveTextureToGallery()
    {
        StartCoroutine(SaveToGallery());
    }

    IEnumerator SaveToGallery()
    {
        BannerAddControl.HideBanner2();

        yield return new WaitForSeconds(0.1f);
        // The permission is checked again once the user has answered the request.
        if (!UniAndroidPermission.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
        {
            bool answered = false;
            // Both the grant and the deny callbacks just end the wait; the result is read
            // afterwards.
            UniAndroidPermission.RequestPermission(AndroidPermission.WRITE_EXTERNAL_STORAGE,
                () => { answered = true; }, () => { answered = true; });
            while (!answered)
                yield return new WaitForSeconds(0.1f);
        }

        if (UniAndroidPermission.IsPermitted(AndroidPermission.WRITE_EXTERNAL_STORAGE))
        {
            gameObject.GetComponent<AudioSource>().volume = GeneralManager.SoundVolume;
            gameObject.GetComponent<AudioSource>().Play();
            CameraFlash.SetActive(true);
            CameraFlash.GetComponent<Animator>().Play("Flash");
            // The field is static and holds whatever the last screenshot event delivered.
            snapShot.SaveTextureToGallery(screenshot);
        }
        else
        {
            Debug.Log("CannotSave!");
        }

        BannerAddControl.ShowBanner2();
    }

    public IEnumerator CaptureScreen()
    {
        BannerAddControl.HideBanner2();

        // Waits for the end of the frame rendered with the overlays hidden before requesting the
        // capture.
        yield return new WaitForEndOfFrame();

        snapShot.GetFullScreenShot();

        // The overlays stay hidden for three more frame ends after the request before anything is
        // shown again.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < hiders.Length; i++)
        {
            hiders[i].GetComponent<Image>().enabled = true;
        }
        for (int i = 0; i < specialHide.Length; i++)
        {
            if (specialHideActive[i])
            {
                specialHide[i].SetActive(true);
            }
        }
        // Starts the save as a separate coroutine, so TakingPhoto is cleared before the texture is
        // saved.
        SaveTextureToGallery();

        TakingPhoto = false;
    }
}
