/*
 * Plays music and sound effects by casting an enum value to an index into clip arrays filled in
 * the inspector, so each enum's order must match its array's order. The first instance persists
 * across scene loads, and later copies destroy themselves.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public enum BGM
    {
        Kakkoii,
        Sabishii,
        Kanashii,
        YukinoMura,
        Zenmetu
    }
    public enum SE
    {
        OnButton,
        Hakken
    }

    public AudioSource audioSourceBGM;
    public AudioSource audioSourceSE;

    public AudioClip[] bgmList;
    public AudioClip[] seList;

    public static AudioManager instance;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void PlayBGM(BGM bgm)
    {
        int index = (int)bgm;
        audioSourceBGM.clip = bgmList[index];
        audioSourceBGM.Play();
    }

   public void StopBGM()
    {
        audioSourceBGM.Stop();
    }

    public void PlaySE(SE se)
    {
        int index = (int)se;
        AudioClip clip = seList[index];
        // PlayOneShot lets effects overlap and leaves the music source untouched.
        audioSourceSE.PlayOneShot(clip);
    }

}
