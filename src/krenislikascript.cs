using UnityEngine;
using UnityEngine.UI;

public class krenislikascript : MonoBehaviour
{
    novipokusajkreniza tajmer;
    public Image slika;
    // Use this for initialization
    void Start ()
    {
        tajmer = FindObjectOfType<novipokusajkreniza>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Hides the image only on the frame timeLeft equals exactly -1.
        if(tajmer.timeLeft == -1)
        {
            slika.enabled = false;
            
        }
	}
}
