using UnityEngine;

public class daNestaneCollajd : MonoBehaviour
{
    public Collider2D colina;
    public GameObject colajdObj;
    public Vector3 daSeOvdePojavi;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    /// <summary>
    /// Moves colajdObj by the offset each time anything enters, so repeated entries add up.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        colajdObj.transform.Translate(daSeOvdePojavi);
    }
}
