/*
 * Any collider entering sets the camera's tablaTrigger, stopping its vertical follow. Nothing here
 * clears it.
 */
using UnityEngine;

public class kameraZaustavljanje : MonoBehaviour
{
    public Collider2D col;
    public CameraController kamera;
    public PlayerMovement igracina;

    // Use this for initialization
    void Start ()
    {
	
	}

    void OnTriggerEnter2D(Collider2D nesto)
    {
        kamera.tablaTrigger = true;


        
    }
}
