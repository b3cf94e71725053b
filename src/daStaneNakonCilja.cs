using UnityEngine;

public class daStaneNakonCilja : MonoBehaviour
{

    public PlayerMovement igracina; //da stanemo posle cilja
    public PlayerAnimation igracinaA;//da se slika smanji i izgubi posle cilja
    // Use this for initialization
    void Start ()
    {
	
	}
	
	
    /// <summary>
    /// Any collider entering stops the speed counter and the image-hiding state.
    /// </summary>
    void OnTriggerEnter2D(Collider2D nesto)
    {
        igracina.brojacZaBrzinu = 0;
        igracinaA.ideUImageNestani = false;
    }
}
