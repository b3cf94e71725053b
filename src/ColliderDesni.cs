using UnityEngine;

public class ColliderDesni : MonoBehaviour
{

    public PlayerMovement igracina;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Touching "ovde colider D" stops the player moving right.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.name == "ovde colider D")
        {
            igracina.kD = 0;
        }
    }

}
