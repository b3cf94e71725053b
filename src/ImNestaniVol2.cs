/*
 * Shows a multiplication question when something enters this trigger, slows the player while the
 * question is open, and restores speed once it is answered correctly. Update draws two new factors
 * from 2 to 9 every frame, since the int overload of Random.Range excludes 10. OnTriggerEnter2D
 * copies whichever pair is current into the displayed texts. While the input is non-empty and
 * Return is held, the typed number is checked. A correct answer hides the panel and sets both
 * speed factors to 1.4. A wrong one shows a red retry message and refocuses the input.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ImNestaniVol2 : MonoBehaviour
{
    public Collider2D col;
    public Image ovaSlika;
    public PlayerMovement igracina;
    public InputField inputField;

    public Text znakPuta;
    public Text znakJednako;
    public Text prviBroj;
    public Text drugiBroj;
    public Text pogresioSi;

    public PlayerAnimation anim;
    public int brojZaRacunanje1;
    public int brojZaRacunanje2;
    public int proizvod;

    // Use this for initialization
    void Start()
    {
        ovaSlika.enabled = false;
        inputField.image.enabled = false;
        znakJednako.enabled = false;
        znakPuta.enabled = false;
        prviBroj.enabled = false;
        drugiBroj.enabled = false;
        pogresioSi.enabled = false;
        // The pair drawn here is overwritten by the first Update, so only Update's draws ever
        // reach the display.
        brojZaRacunanje1 = UnityEngine.Random.Range(2, 10);
        brojZaRacunanje2 = UnityEngine.Random.Range(2, 10);
    }

    // Update is called once per frame
    void Update()
    {
        brojZaRacunanje1 = UnityEngine.Random.Range(2, 10);
        brojZaRacunanje2 = UnityEngine.Random.Range(2, 10);
        proizvod = brojZaRacunanje1 * brojZaRacunanje2;

        if (inputField.text != string.Empty)
        {
            // GetKey is true on every frame Return is held, but each outcome empties the text, so
            // the outer check skips the frames that follow.
            if (Input.GetKey(KeyCode.Return))
            {
                // Uses the displayed texts, since the fields change every frame; non-numeric input
                // counts as a wrong answer.
                if (int.TryParse(inputField.text, out int odgovor) && odgovor == Convert.ToInt32(prviBroj.text) * Convert.ToInt32(drugiBroj.text))
                {
                    // For example, with 3 and 7 shown, typing 21 reaches this branch.
                    igracina.daBudeNula = 1.4f;
                    igracina.daBudeNulaLevoDesno = 1.4f;
                    znakJednako.enabled = false;
                    znakPuta.enabled = false;
                    prviBroj.enabled = false;
                    drugiBroj.enabled = false;
                    ovaSlika.enabled = false;
                    inputField.image.enabled = false;
                    inputField.text = string.Empty;
                    inputField.DeactivateInputField();
                    anim.ideUImageNestani = true;
                    pogresioSi.enabled = false;
                    pogresioSi.text = string.Empty;

                }
                else
                {
                    pogresioSi.enabled = true;
                    pogresioSi.text = "Pogresio/la si, probaj ponovo!";
                    pogresioSi.color = Color.red;
                    inputField.text = string.Empty;
                    inputField.ActivateInputField();
                    inputField.Select();
                }
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        inputField.ActivateInputField();
        inputField.Select();
        znakJednako.enabled = true;
        znakPuta.enabled = true;
        prviBroj.enabled = true;
        drugiBroj.enabled = true;
        znakPuta.text = "*";
        znakJednako.text = "=";
        prviBroj.text = brojZaRacunanje1.ToString();
        drugiBroj.text = brojZaRacunanje2.ToString();
        ovaSlika.enabled = true;
        inputField.image.enabled = true;
        // The forward factor drops to 0.05 and the sideways one to 0 until a correct answer
        // restores them.
        igracina.daBudeNula = 0.05f;
        igracina.daBudeNulaLevoDesno = 0;
        anim.ideUImageNestani = false;
        if (inputField.text == string.Empty)
        {
            inputField.Select();
        }
    }
}
