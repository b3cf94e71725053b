/*
 * Entering clears Left, sets klizimBrt and drops daBudeNula to 0.25; exit clears klizimBrt and
 * restores daBudeNula to 1, leaving kL untouched.
 */
using UnityEngine;

public class TriggerZaLevoKodZastavice : MonoBehaviour
{
    public PlayerMovement igracina;
    public Animator igracinaA;

    private void OnTriggerEnter2D(Collider2D col)
    {
        igracina.daBudeNula = 0.25f;
        igracinaA.SetBool("Left", false);
        igracinaA.SetBool("klizimBrt", true);
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        igracinaA.SetBool("klizimBrt", false);

        igracina.daBudeNula = 1;
    }
}
