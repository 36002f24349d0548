using UnityEngine;

/// <summary>
/// Settings shared by every scene, and the background music. The first one stays from scene to
/// scene; one that the menu builds again turns itself off.
/// </summary>
public class GeneralManager : MonoBehaviour
{
    public static int NrClickuri = 0;
    public static float SoundVolume = 1f;
    public static bool ActiveAds = true;
    private static GeneralManager Instance;

    public AudioSource Muzica;
    public AudioClip NormalSong, PodiumSong;

    private void Awake()
    {
        if (Instance != null)
        {
            gameObject.SetActive(false);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public static void PlayNormalSong()
    {
        Instance.PlaySong(Instance.NormalSong);
    }

    public static void PlayPodiumSong()
    {
        Instance.PlaySong(Instance.PodiumSong);
    }

    private void PlaySong(AudioClip Song)
    {
        if (Muzica.clip == Song && Muzica.isPlaying)
            return;

        Muzica.clip = Song;
        Muzica.volume = SoundVolume;
        Muzica.Play();
    }
}
