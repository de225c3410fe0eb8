/*
 * Button handlers that quit to the GIRIS scene, restart the active scene, go to LEVEL2, or set
 * music from a slider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class button : MonoBehaviour
{
    public Slider slider;
    public void cikisbuton()
    {
        SceneManager.LoadScene("GIRIS");
    }
    public void tekrarbuton()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Sound()
    {
        // At zero the persistent music stops; any other value plays it at that volume, and the
        // value is saved.
        if (slider.value == 0)
        {
            ses.instance.IsMusicPlay(false);
        }
        else
        {
            ses.instance.IsMusicPlay(true);
            ses.instance.GetComponent<AudioSource>().volume = slider.value;
        }
        PlayerPrefs.SetFloat("Volume", slider.value);
        PlayerPrefs.Save();
    }
    public void nextlevel()
    {
        SceneManager.LoadScene("LEVEL2");
    }
}
