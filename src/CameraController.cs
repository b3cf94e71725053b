/*
 * Makes this camera follow only the player's vertical movement: each frame it adds the player's
 * change in y since the last frame. Setting tablaTrigger freezes the camera in place.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

    public PlayerMovement thePlayer;
    private Vector3 lastPlayerPosition;
    public float distanceToMove;

    public bool tablaTrigger;
	// Use this for initialization
	void Start ()
    {
        thePlayer = FindObjectOfType<PlayerMovement>();
        lastPlayerPosition = thePlayer.transform.position;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (!tablaTrigger)
        {
            distanceToMove = thePlayer.transform.position.y - lastPlayerPosition.y;

            transform.position = new Vector3(transform.position.x, transform.position.y + distanceToMove, transform.position.z);

            // Refreshed only while following, so after tablaTrigger is cleared the first frame
            // adds all the vertical movement made during the freeze.
            lastPlayerPosition = thePlayer.transform.position;
        }
    }
}
