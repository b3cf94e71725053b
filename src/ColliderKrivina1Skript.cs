using UnityEngine;

public class ColliderKrivina1Skript : MonoBehaviour
{

    public PlayerMovement igracina;
    public Collider2D collaj5;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// On entering, sets kL to 1 and kG to 0; leaving sets both back to 1.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collaj5)
    {
        igracina.kL = 1;
        igracina.kG = 0;
    }
    void OnTriggerExit2D(Collider2D collaj5)
    {
        igracina.kL = 1;
        igracina.kG = 1;
    }
}
