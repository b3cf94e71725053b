/*
 * Turns keyboard input into calls on the shared PlayerMovement. Holding Space starts a brake,
 * which ends on release or once the player's brake counter reaches 3, and is followed by a
 * 3-second cooldown during which puz is shown. Holding a side key runs a hold counter on the
 * player, and releasing it starts a slide if the counter has reached 2. Update also pauses the
 * game with timeScale 0 whenever the Timer2 menu flag is set. Most state lives in PlayerMovement
 * fields and coroutines, which are started and stopped by name on that object.
 */
using UnityEngine;
using System.Collections;

public class DodatakZaMovement : MonoBehaviour
{
    public PlayerMovement igracina;
    public Animator igracinaA;

    public bool prekidKocenja;
    public Animator bar;
    public Animation anim;
    public bool prviPut = true;
    public GameObject puz;
    public Timer2 tajmer;//kao sa pauze se zaustavlja vreme
    public AudioSource zvukUsporavanje;
    public bool zaGetKij;
    public bool privremenoIstina;
    public bool neZastavica = true;
    public bool zaUsporenje;
    public bool boolNakonKocenja;
    public bool prviBool = true;


    // Use this for initialization
    void Start ()
    {
        // puz is visible only during the post-brake cooldown.
        puz.SetActive(false);
        tajmer = FindObjectOfType<Timer2>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(tajmer.otvorioSeMeni == true)
        {
            // A timeScale of 0 also stretches WaitForSeconds, so the brake cooldown does not run
            // out while the menu is open.
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }

        // A brake can start only when no cooldown is running, neZastavica is set (imageNestani
        // clears it while a question is open) and the player flags allow it. zaUsporenje then
        // blocks a second start until the cooldown ends.
        if (Input.GetKey(KeyCode.Space) && boolNakonKocenja == false && neZastavica == true && igracina.neMozeNaOdbrojavanju == false && igracina.neMozeUsporDokKlizim == false && zaUsporenje == false && igracina.neMozeLDnastartu == true)
        {
            igracina.pocniUsporavanje = true;
            igracina.StartCoroutine("usporavanje");
                if (zvukUsporavanje.isPlaying == false)
                {
                    zvukUsporavanje.Play();
                }
            igracina.zabranaZukaDokUsporavam = true; 
            // Braking clears the hold counter that decides whether a side-key release becomes a
            // slide.
            igracina.brojacZaLD = 0;
            zaUsporenje = true;
        }
        // While the player's brake counter is 1 or 2, zakoci is held at 0.5 and the bar animation
        // plays. At 3, the next block ends the brake.
        if (igracina.brojacZaUsporavanje > 0 && igracina.brojacZaUsporavanje < 3)
        {
            igracina.zakoci = 0.5f;
            bar.SetBool("pustiBar", true);
        }
        // The brake ends either on release or once the counter reaches 3; a release with no brake
        // running, or after its cooldown has started, ends nothing.
        if (Input.GetKeyUp(KeyCode.Space) || igracina.brojacZaUsporavanje >= 3)
        {
            if (neZastavica && tajmer.otvorioSeMeni == false && igracina.neMozeLDnastartu && igracina.pocniUsporavanje)
            {
                zvukUsporavanje.Stop();
                igracina.zabranaZukaDokUsporavam = false;
                bar.SetBool("pustiBar", false);
                prekidKocenja = true;
                igracina.pocniUsporavanje = false;
                igracina.brojacZaUsporavanje = 0;
                igracina.zakoci = 1; //vrati ga ovde
            }
        
        }
        // Going through prekidKocenja starts the cooldown once per brake end. boolNakonKocenja
        // keeps the Space check above failing until the cooldown ends.
        if(prekidKocenja)
        {
            boolNakonKocenja = true;
            StartCoroutine("brojiNakonKocenja");
            prekidKocenja = false;

        }

        // A side key press starts the player's hold counter unless a countdown forbids it.
        // Pressing both sides starts two instances, and stopping by name on release stops every
        // instance started under that name.
        if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow)) 
        {
            if(igracina.neMozeNaOdbrojavanju == false)
            {
                igracina.brojanjePocinje = true;
                igracina.StartCoroutine("brojanjeTokomDrzanjaLD");
            }
        }
        if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
        {
            if(igracina.neMozeNaOdbrojavanju == false)
            {
                igracina.brojanjePocinje = true;
                igracina.StartCoroutine("brojanjeTokomDrzanjaLD");
            }
        }

        // On release the counter is stopped and read. A brojacZaLD of 2 or more, for example 2,
        // starts klizimDesno. A value below that, for example 1, only sets the animator flags, and
        // only when nakonCollajda is set. Either way the counter goes back to 0 for the next hold.
        if (Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            igracina.brojanjePocinje = false;
            igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
            if (igracina.brojacZaLD >= 2)
            {
                igracina.klizimBoolD = true;
                igracina.StartCoroutine("klizimDesno");
                igracina.brojanjePocinje = false;
                igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
                igracina.brojacZaLD = 0;
            }
            else
            {
                if (igracina.nakonCollajda)
                {
                    igracinaA.SetBool("klizimBrtDesno", true);
                    igracinaA.SetBool("nakonKlizimBrt", true);
                }
                igracina.brojanjePocinje = false;
                igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
                igracina.brojacZaLD = 0;
            }
        }

        // Mirror of the right-hand release, using klizimBool and klizimLevo.
        if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.LeftArrow))
        {
            igracina.brojanjePocinje = false;
            igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
            if (igracina.brojacZaLD >= 2)
            {

                igracina.klizimBool = true;
                igracina.StartCoroutine("klizimLevo");
                igracina.brojanjePocinje = false;
                igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
                igracina.brojacZaLD = 0;
            }
            else
            {
                if (igracina.nakonCollajda)
                {
                    igracinaA.SetBool("klizimBrt", true);
                    igracinaA.SetBool("nakonKlizimBrt", true);
                }
                igracina.brojanjePocinje = false;
                igracina.StopCoroutine("brojanjeTokomDrzanjaLD");
                igracina.brojacZaLD = 0;
            }
        }
    }
    /// <summary>
    /// Shows puz for 3 seconds of scaled time, then clears both flags so Space can start a new
    /// brake.
    /// </summary>
    IEnumerator brojiNakonKocenja()
    {
        if(boolNakonKocenja)
        {
            puz.SetActive(true);
            yield return new WaitForSeconds(3);
            zaUsporenje = false;
            boolNakonKocenja = false;
            puz.SetActive(false);
        }
    }
}
