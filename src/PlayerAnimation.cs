using UnityEngine;

/// <summary>
/// Plays the player's turn animations from the steering keys while the player rides.
/// </summary>
public class PlayerAnimation : MonoBehaviour
{
    /// <summary>
    /// False while a question is shown and after the finish, so the turn animations stay off.
    /// </summary>
    public bool ideUImageNestani = true;
    public Animator anim;
    public PlayerMovement igracina;

    void Start()
    {
        anim = GetComponent<Animator>();
        igracina = GetComponent<PlayerMovement>();
    }

    void Update()
    {
        // Timer2 sets PauziramIgricu at start; it is cleared once the countdown is over.
        if (!igracina.neMozeNaOdbrojavanju)
        {
            anim.SetBool("PauziramIgricu", false);
        }
        anim.SetBool("Left", ideUImageNestani && (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)));
        anim.SetBool("Right", ideUImageNestani && (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)));
    }
}
