using UnityEngine;

public class ColliderStazaL1 : MonoBehaviour
{

    public PlayerMovement igracina;
    public Collider2D collaj;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Sets kL to 0 for as long as any collider stays inside this trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collaj)
    {
        igracina.kL = 0;
    }
    void OnTriggerExit2D(Collider2D collaj)
    {
        igracina.kL = 1;
    }
}
