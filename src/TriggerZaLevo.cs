/*
 * The same for the left side: entering clears Left, sets klizimBrt and zeroes kL; exit clears
 * klizimBrt and sets kL and daBudeNula to 1.
 */
using UnityEngine;

public class TriggerZaLevo : MonoBehaviour
{
    public PlayerMovement igracina;
    public Animator igracinaA;

    private void OnTriggerEnter2D(Collider2D col)
    {
        igracinaA.SetBool("Left", false);
        igracinaA.SetBool("klizimBrt", true);
        igracina.kL = 0;
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        igracinaA.SetBool("klizimBrt", false);
        igracina.kL = 1;

        igracina.daBudeNula = 1;
    }
}
