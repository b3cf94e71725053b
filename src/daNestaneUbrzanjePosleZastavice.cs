/*
 * Any collider entering clears zaUbrzanjeNakonZastv, so imageNestani later restores full speed
 * immediately.
 */
using UnityEngine;

public class daNestaneUbrzanjePosleZastavice : MonoBehaviour
{

    public PlayerMovement igracina;
    // Use this for initialization
    void Start ()
    {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        igracina.zaUbrzanjeNakonZastv = false;
    }
}
