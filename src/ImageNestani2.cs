/*
 * Opens a multiplication panel when something enters this trigger and holds the player nearly
 * still until the answer is correct, then sets both speed factors back to 1. Two factors from 2 to
 * 9 are redrawn every frame, and the trigger copies the current pair into the texts that answers
 * are checked against. A correct answer with Return held hides every part of the panel and clears
 * the input. A wrong or non-numeric answer shows a red retry message, empties the field and gives
 * it focus again.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ImageNestani2 : MonoBehaviour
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
    void Start ()
    {
        ovaSlika.enabled = false;
        inputField.image.enabled = false;
        znakJednako.enabled = false;
        znakPuta.enabled = false;
        prviBroj.enabled = false;
        drugiBroj.enabled = false;
        pogresioSi.enabled = false;
        // Overwritten by Update before the panel can be shown, so these first values never appear.
        brojZaRacunanje1 = UnityEngine.Random.Range(2, 10);
        brojZaRacunanje2 = UnityEngine.Random.Range(2, 10);
    }
	
	// Update is called once per frame
	void Update ()
    {
        brojZaRacunanje1 = UnityEngine.Random.Range(2, 10);
        brojZaRacunanje2 = UnityEngine.Random.Range(2, 10);
        proizvod = brojZaRacunanje1 * brojZaRacunanje2;

        if (inputField.text != string.Empty)
        {
            // Return held over several frames is checked only once per answer, because both
            // outcomes empty the input text.
            if  (Input.GetKey(KeyCode.Return))
            {
                // Compares against the displayed factors; non-numeric input counts as a wrong
                // answer.
                if (int.TryParse(inputField.text, out int odgovor) && odgovor == Convert.ToInt32(prviBroj.text) * Convert.ToInt32(drugiBroj.text))
                {
                   // For example, with 4 and 6 shown, typing 24 reaches this branch and restores
                   // full speed.
                   igracina.daBudeNula = 1;
                    igracina.daBudeNulaLevoDesno = 1;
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
        // The forward factor becomes 0.05 and the sideways factor 0 until the answer is right.
        igracina.daBudeNula = 0.05f;
        igracina.daBudeNulaLevoDesno = 0;
        anim.ideUImageNestani = false;
        if (inputField.text == string.Empty)
        {
            inputField.Select();
        }
    }
}
