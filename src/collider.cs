/*
 * Watches collisions with two walls identified by object name. Touching "Collider L strana
 * posleK1" sets the player's kL to 0 and padColliderLevo to true, and touching "stD2" sets kD to 0
 * and padColliderDesno to true. Leaving either wall sets the value back to 1 and clears the flag.
 * Start replaces the inspector reference with the first PlayerMovement found.
 */
using UnityEngine;

public class collider : MonoBehaviour
{
 
    public PlayerMovement igracina;
    public Collider2D collaj;
    public bool padColliderLevo;
    public bool padColliderDesno;


    // Use this for initialization
    void Start ()
    {
        igracina = FindObjectOfType<PlayerMovement>();
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

        void OnCollisionEnter2D(Collision2D col)
        {
            if (col.gameObject.name == "Collider L strana posleK1")
            {
                padColliderLevo = true;
                igracina.kL = 0;
            }
            if (col.gameObject.name == "stD2")
            {
                padColliderDesno = true;
                igracina.kD = 0;
            }
        }
        void OnCollisionExit2D(Collision2D col)
        {
            if (col.gameObject.name == "Collider L strana posleK1")
            {
                padColliderLevo = false;
                igracina.kL = 1;
            }
            if (col.gameObject.name == "stD2")
            {
                padColliderDesno = false;
                igracina.kD = 1;
            }
        
        }
}
