/*
 * Any collider entering this trigger clears Right, sets klizimBrtDesno and zeroes kD; exit clears
 * klizimBrtDesno and sets kD and daBudeNula to 1.
 */
using UnityEngine;

public class TriggerZaDesno : MonoBehaviour
{
    public Animator igracinaA;
    public PlayerMovement igracina;
    
    private void OnTriggerEnter2D(Collider2D col)
    {
        igracinaA.SetBool("Right", false);
        igracinaA.SetBool("klizimBrtDesno", true);
        igracina.kD = 0;
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        igracinaA.SetBool("klizimBrtDesno", false);
        igracina.kD = 1;

        igracina.daBudeNula = 1;
    }
}
