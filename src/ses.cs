/*
 * Keeps one music player alive across scene loads; later copies destroy themselves in Awake, and
 * IsMusicPlay starts or stops the audio only when its state changes.
 */
using UnityEngine;

public class ses : MonoBehaviour
{
    public static ses instance;
    AudioSource audioSource;
    private void Awake()
    {
        Singelton();
        audioSource = GetComponent<AudioSource>();
    }

    void Singelton()
    {
        if (instance!=null)
        {
            Destroy(this.gameObject);
            return;
        }
        instance = this;
        // Without this, loading a scene would destroy the music object and cut playback.
        DontDestroyOnLoad(instance);
    }
    public void IsMusicPlay(bool play)
    {
        if (play)
        {
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
        }
        else
        {
            if (audioSource.isPlaying)
            {
                audioSource.Stop();
            }
        }
    }
}
