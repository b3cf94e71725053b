using UnityEngine;

/// <summary>
/// Sets kL to 0 and clears Left while inside, without sliding animation; exiting restores kL only.
/// </summary>
public class TriggerZaLevoDaSeNeSudaraKoRetard : MonoBehaviour
{
    public PlayerMovement igracina;
    public Animator igracinaA;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    private void OnTriggerEnter2D(Collider2D col)
    {
        igracina.kL = 0;
        igracinaA.SetBool("Left", false);
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        // Left is not set back here; it is left to other code.
        igracina.kL = 1;
    }

}
