/*
 * Each frame, shows the exit once the player's mama count equals MamaCount, and freezes the
 * player's script and animator while the win panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class levelmanager : MonoBehaviour
{
    
    public GameObject winPanel;
    public int MamaCount;
    public GameObject kapi;
    public GameObject player;
    void Start()
    {
        
    }
    void Update()
    {
        EndGameControl();
    }
    void EndGameControl()
    {
        // Exact equality is tested, and nothing here hides the exit again once it is active.
        if (MamaCount == GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().mama)
        {
            kapi.SetActive(true);
        }
        if (winPanel.activeInHierarchy)
        {
            
            player.GetComponent<Player>().enabled = false;
            
            player.GetComponent<Animator>().enabled = false;

            
        }
        
        
    }


}
