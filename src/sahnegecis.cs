/*
 * Menu script that restores the saved volume into the slider on start, loads LEVEL1 from the start
 * button, and applies and saves slider changes to the persistent music.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class sahnegecis : MonoBehaviour
{
    public Slider soundSlider;
    private void Start()
    {
        if (PlayerPrefs.HasKey("Volume"))
        {
            soundSlider.value = PlayerPrefs.GetFloat("Volume");
        }
    }
 
    public void startbutton()
    {
        SceneManager.LoadScene("LEVEL1");
    }
    
    public void Sound()
    {
        // Zero means muted, so the music is stopped rather than played at zero volume.
        if (soundSlider.value == 0)
        {
            ses.instance.IsMusicPlay(false);
        }
        else
        {
            ses.instance.IsMusicPlay(true);
            ses.instance.GetComponent<AudioSource>().volume = soundSlider.value;
        }
        PlayerPrefs.SetFloat("Volume", soundSlider.value);
        PlayerPrefs.Save();
    }
}
