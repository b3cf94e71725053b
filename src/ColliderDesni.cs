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
    /// Unity calls only methods with its exact message names, so it never calls this one as
    /// spelled.
    /// </summary>
    void OnCollisionrEnter2D(Collision2D col)
    {
        if (col.gameObject.name == "ovde colider D")
        {
            igracina.kD = 0;
        }
    }

}
