/*
 * Runs a timed multiplication question opened by this trigger and stops the player while it is
 * open. OnTriggerEnter2D shows the factors, resets the player's incest value to 0 and starts
 * Tajmer5s. Update plays a countdown tick once at each value from 7 to 10 and a failure sound at
 * 11. It shows 10 minus the value, and checks answers while the value is below 11. A correct
 * answer restores movement, counts the answer and stops the timer. At 11 a ten-point kaznaBaki
 * penalty is applied with full speed. From 12 the penalty display is cleared and the value returns
 * to 0. neZastavica is shared with DodatakZaMovement so that braking is blocked while a question
 * is open.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class imageNestani : MonoBehaviour
{

    public Collider2D col;
    public Image ovaSlika;
    public PlayerMovement igracina;
    public DodatakZaMovement igracind;
    public InputField inputField;
    public Text odbrojavanje;

    public Text znakPuta;
    public Text znakJednako;
    public Text prviBroj;
    public Text drugiBroj;
    public Text pogresioSi;
    public Text recPitanje;
    public Text plusDesetSekundi;
    public PlayerAnimation anim;
    public int brojZaRacunanje1;
    public int brojZaRacunanje2;
    public int proizvod;
    public AudioSource zvukZaPocetakOdb;
    public AudioSource basZvukZaPocetakOdb;
    public AudioSource nisiUspeoTebra;
    public AudioSource uspeoSiTebra;
    public AudioSource soundtrack;
    public bool bioU4 = false;
    public bool bioU3 = false;
    public bool bioU2 = false;
    public bool bioU1 = false;
    public bool bioUNisiUspeo = false;
    public bool bioUUspeo = false;
    public bool odbrojavanjePocinje;


    // Use this for initialization
    void Start()
    {
        // The inspector value is replaced. Its neZastavica flag is what gates the Space brake.
        igracind = FindObjectOfType<DodatakZaMovement>();
        ovaSlika.enabled = false;
        inputField.image.enabled = false;
        znakJednako.enabled = false;
        znakPuta.enabled = false;
        prviBroj.enabled = false;
        drugiBroj.enabled = false;
        pogresioSi.enabled = false;
        odbrojavanje.enabled = false;
        recPitanje.enabled = false;
        plusDesetSekundi.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // New factors every frame. OnTriggerEnter2D copies the current pair into the texts that
        // answers are checked against.
        brojZaRacunanje1 = UnityEngine.Random.Range(2, 10);
        brojZaRacunanje2 = UnityEngine.Random.Range(2, 10);
        proizvod = brojZaRacunanje1 * brojZaRacunanje2;
         // Ends the gradual speed-up started after a correct answer once the player's counter
         // reaches 10, and resets that counter.
         if (igracina.laganoUbrzanjeBrojac >= 10)
        {
            igracina.laganoUbrzanjeBool = false;
            igracina.StopCoroutine("LaganoKruziram");
            igracina.laganoUbrzanjeBrojac = 0;
        }
        // The failure sound plays once per question at value 11. bioUNisiUspeo keeps it from
        // repeating on later frames, and OnTriggerEnter2D clears it.
        if (igracina.incest == 11 && bioUNisiUspeo == false)
        {
             nisiUspeoTebra.Play();
            bioUNisiUspeo = true;
        }
        if (igracina.incest < 11)
        {
            // Each value from 7 to 10 plays the tick once, guarded by its own flag.
            if (igracina.incest == 7 && bioU3 == false)
            {
                zvukZaPocetakOdb.Play();
                bioU3 = true;
            }
            if (igracina.incest == 8 && bioU2 == false)
            {
                zvukZaPocetakOdb.Play();
                bioU2 = true;
            }
            if (igracina.incest == 9 && bioU1 == false)
            {
                zvukZaPocetakOdb.Play();
                bioU1 = true;
            }
            if (igracina.incest == 10 && bioU4 == false)
            {
                zvukZaPocetakOdb.Play();
                bioU4 = true;
            }

               // neMozeMeni goes false as soon as the value passes 0. A correct answer sets it
               // back to true.
               if (igracina.incest > 0)
               {
                     igracina.neMozeMeni = false;
               }
                
                if (odbrojavanje.enabled == true)
                {
                    // Time left is 10 minus the value. For example, a value of 4 shows "6".
                    odbrojavanje.text = (10 - igracina.incest).ToString();
                }
                if (inputField.text != string.Empty)
                {
                    if (Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.KeypadEnter))
                    {
                        // Compares against the shown factor texts rather than proizvod, which
                        // changes each frame; non-numeric input counts as a wrong answer.
                        if (int.TryParse(inputField.text, out int odgovor) && odgovor == Convert.ToInt32(prviBroj.text) * Convert.ToInt32(drugiBroj.text))
                        {
                            uspeoSiTebra.Play();
                            // Setting neZastavica to true lets DodatakZaMovement accept Space
                            // again.
                            igracind.neZastavica = true;
                            igracina.brojTacnihOdgovora++;
                            odbrojavanje.enabled = false;
                            igracina.zaKlizimDaSeCujeKrozZastavicu = false;
                        // While zaUbrzanjeNakonZastv is set, only the sideways factor is raised,
                        // to 0.05, and LaganoKruziram starts. The check at the top of Update stops
                        // it once laganoUbrzanjeBrojac reaches 10. Otherwise both factors jump
                        // straight to 1.
                        if (igracina.zaUbrzanjeNakonZastv)
                        {
                            igracina.daBudeNulaLevoDesno = 0.05f;
                            igracina.laganoUbrzanjeBool = true;
                            igracina.StartCoroutine("LaganoKruziram");
                        }
                        else
                        {
                            igracina.daBudeNula = igracina.daBudeNulaLevoDesno = 1;
                        }
                      
                        // Turning off interaction, together with the emptied text, keeps this
                        // answer branch from firing again until the next trigger.
                        inputField.interactable = false;
                        znakJednako.enabled = false;
                        znakPuta.enabled = false;
                        prviBroj.enabled = false;
                        drugiBroj.enabled = false;
                        recPitanje.enabled = false;
                        ovaSlika.enabled = false;
                        inputField.image.enabled = false;
                        inputField.text = string.Empty;
                        inputField.DeactivateInputField();
                        anim.ideUImageNestani = true;
                        pogresioSi.enabled = false;
                        pogresioSi.text = string.Empty;
                        // Stopping Tajmer5s and resetting incest to 0 keeps the countdown sounds
                        // and the penalty branches from running after a correct answer.
                        igracina.StopCoroutine("Tajmer5s");
                        igracina.broji5 = false;
                        igracina.incest = 0;
                        igracina.neMozeMeni = true;

                    }
                    else
                    {
                        pogresioSi.enabled = true;
                        pogresioSi.text = "Погрешио/ла си, покушај поново!"; //Pogresio/la si, probaj ponovo!
                        pogresioSi.color = Color.red;
                        inputField.text = string.Empty;
                        inputField.ActivateInputField();
                        inputField.Select();
                    }
                }
            }
        }
        else if (igracina.incest < 12)//samo jedanput da se sviraj zvuk i da se pocrveni ekran i daju se 10s igracu
        {
            // Penalty branch: kaznaBaki becomes 10, daPocrveni is set and the plus-ten text is
            // shown. The player is freed at full speed and the question controls are hidden.
            igracina.zaKlizimDaSeCujeKrozZastavicu = false;
            igracina.neMozeMeni = true;
            igracind.neZastavica = true;
            odbrojavanje.enabled = false;
            igracina.kaznaBaki = 10;
            igracina.daPocrveni = true;
            plusDesetSekundi.enabled = true;
            igracina.daBudeNula = 1;
            igracina.daBudeNulaLevoDesno = 1;
            inputField.interactable = false;
            znakJednako.enabled = false;
            znakPuta.enabled = false;
            prviBroj.enabled = false;
            drugiBroj.enabled = false;
            recPitanje.enabled = false;
            inputField.image.enabled = false;
            inputField.text = string.Empty;
            inputField.DeactivateInputField();
            anim.ideUImageNestani = true;
            pogresioSi.enabled = false;
            pogresioSi.text = string.Empty;
        }
        else  //kada covek saceka 5 sekundi da progovori a ne obradi igraca
        {
            // From 12 upward the penalty display and kaznaBaki are cleared and the player's
            // plusDesetSekundi flag is set. With Tajmer5s stopped and incest back at 0, later
            // frames return to the first branch.
            igracina.zaKlizimDaSeCujeKrozZastavicu = false;
            igracina.neMozeMeni = true;
            igracind.neZastavica = true;
            igracina.daPocrveni = false;
            odbrojavanje.enabled = false;
            plusDesetSekundi.enabled = false;
            igracina.kaznaBaki = 0;
            igracina.plusDesetSekundi = true;
            igracina.daBudeNula = 1;
            igracina.daBudeNulaLevoDesno = 1;
            inputField.interactable = false;
            znakJednako.enabled = false;
            znakPuta.enabled = false;
            prviBroj.enabled = false;
            drugiBroj.enabled = false;
            recPitanje.enabled = false;
            ovaSlika.enabled = false;
            inputField.image.enabled = false;
            inputField.text = string.Empty;
            inputField.DeactivateInputField();
            anim.ideUImageNestani = true;
            pogresioSi.enabled = false;
            pogresioSi.text = string.Empty;
            igracina.StopCoroutine("Tajmer5s");
            igracina.broji5 = false;
            igracina.incest = 0;
        }

    }
    /// <summary>
    /// Resets the once-only sound flags so every new question plays its full countdown, then
    /// restarts Tajmer5s from a value of 0.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        basZvukZaPocetakOdb.Play();
        bioU4 = bioU3 = bioU2 = bioU1 = bioUNisiUspeo = false;
        igracina.zaKlizimDaSeCujeKrozZastavicu = true;
        odbrojavanje.enabled = true;
        igracina.incest = 0;
        igracina.broji5 = true;
        igracina.StartCoroutine("Tajmer5s");
        inputField.interactable = true;
        recPitanje.enabled = true;
        inputField.ActivateInputField();
        inputField.Select();
        znakJednako.enabled = true;
        znakPuta.enabled = true;
        prviBroj.enabled = true;
        drugiBroj.enabled = true;
        znakPuta.text = "*";
        znakJednako.text = "=";
        // These are the factors drawn in the latest Update, and the answer check reads them back
        // from the texts.
        prviBroj.text = brojZaRacunanje1.ToString();
        drugiBroj.text = brojZaRacunanje2.ToString();
        ovaSlika.enabled = true;
        inputField.image.enabled = true;
        // The player slows to 0.025 forward and 0 sideways until one of the branches in Update
        // closes the question.
        igracina.daBudeNula = 0.025f;
        igracina.daBudeNulaLevoDesno = 0;
        anim.ideUImageNestani = false;
        if (inputField.text == string.Empty)
        {
            inputField.Select();
        }
        igracind.neZastavica = false; //ovde proces dobija dodatne korake samo u situaciji kada se ovek nalazi u zoni varanja
        igracina.neMozeMeni = false;
    }
}
