/*
 * Follows the player horizontally, three units ahead, with the camera fixed at y 0 and z -10.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public GameObject player;
    


    void Start()
    {
        player.GetComponent<Transform>();
    }

    
    void Update()
    {
        this.transform.position = new Vector3(player.transform.position.x+3, 0, -10);

    }
}
