using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts elapsed play time after a three second lead-in, adds penalty seconds and drives the
/// Escape pause menu from a press counter.
/// </summary>
public class Timer2 : MonoBehaviour
{
    
    public Text countdownText;
    public Text desetS;
    public novipokusajkreniza tajmer;
    /// <summary>
    /// Starts at -3 so the first three ticks of LoseTime are the countdown; the shown time stays at
    /// 0 until vreme reaches 0.
    /// </summary>
    public int vreme = -3, vremeMinuti;
    public PlayerMovement igracina;
    public Text brojZvezdica;
    public ZvezdaNestani zvezdica;
    public bool daPocrveniText;
    public Image pauzaMeni;
    public GameObject zvukSlika;
    public Button dugme1, dugme2, dugme3, dugme4;
    public InputField inptFild;
    public bool otvorioSeMeni; //u drugoj sceni nam treba
    public AudioSource btnClick;
    public bool menjajTajmScale;
    public AudioSource odbrojavanjeZvuk321, soundtrack;
    public int randomBrojZaSoundtrack;
    public Animator igracinA;
    public int brojiEsc;

    // Start is called before the first frame update
    void Start()
    {
        zvukSlika.SetActive(false);

        pauzaMeni.enabled = false; dugme1.gameObject.SetActive(false); dugme2.gameObject.SetActive(false);
        dugme3.gameObject.SetActive(false); dugme4.gameObject.SetActive(false);

        // Set before the first frame, so the player starts out in the paused animation state.
        igracinA.SetBool("PauziramIgricu", true);

        tajmer = FindObjectOfType<novipokusajkreniza>();
        StartCoroutine("LoseTime");
        countdownText.text = "Твоје време: 0 м 0 с";

        igracina = FindObjectOfType<PlayerMovement>();

        desetS.enabled = false;

        brojiEsc = 0;
        menjajTajmScale = false;
        soundtrack.Play();
        soundtrack.volume = 0.3f;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reached once the countdown ends, raising the soundtrack from its starting 0.3 to 0.7.
        if (vreme == 0)
            soundtrack.volume = 0.7f;

        // Pausing sets timeScale to 0, so the countdown sound halts with the menu and resumes on
        // close.
        if (Time.timeScale == 0) //ako je pauzirano
            odbrojavanjeZvuk321.Pause();//da se zvuk sa pocetka od 3,2,1 pauzira
        else
            odbrojavanjeZvuk321.UnPause();// ide dalje

        // The flag is cleared right after adding, so each penalty adds 10 seconds once rather than
        // every frame.
        if (igracina.kaznaBaki == 10 && igracina.plusDesetSekundi)
        {
            vreme += 10;
            igracina.plusDesetSekundi = false;
        }

        brojZvezdica.text = igracina.brojZvezdica.ToString(); //prikazivanje int varijable sa igracine u UI.Text

        // Rolls over whenever 60 seconds are reached, keeping the seconds past them (a +10 s penalty
        // at 55 s gives 1 m 5 s).
        if (vreme >= 60)//znaci vreme ce da ide svake minute za jedan
        {
            vremeMinuti++;
            vreme -= 60; // oduzmi minut da bi se svaki minut povecavo za 1
        }

        if (!igracina.nemaViseEsc)
        {
            // An odd count means the menu is open; each Escape press or resume click flips it.
            if (brojiEsc % 2 != 0) //ako si neparan broj puta kliknuo esc meni se prikazuje
            {
                otvorioSeMeni = true;
                // When menjajTajmScale is set, the menu opens without stopping time.
                if (!menjajTajmScale)
                    Time.timeScale = 0; //vreme prestaje da tece...
                Cursor.visible = true;
                pauzaMeni.enabled = true;
                zvukSlika.SetActive(true);
                dugme1.gameObject.SetActive(true);
                dugme2.gameObject.SetActive(true);
                dugme3.gameObject.SetActive(true);
                dugme4.gameObject.SetActive(true);
            }
            else//inace se meni sakriva i igra nije pauzirana
            {
                otvorioSeMeni = false;
                zvukSlika.SetActive(false);
                // Runs every frame while the menu is closed, so any timeScale set elsewhere is
                // forced back to 1.
                Time.timeScale = 1; //vreme pocinje da tece...
                Cursor.visible = false;
                pauzaMeni.enabled = false;
                dugme1.gameObject.SetActive(false);
                dugme2.gameObject.SetActive(false);
                dugme3.gameObject.SetActive(false);
                dugme4.gameObject.SetActive(false);
            } 
        }

        if (igracina.neMozeMeni)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                brojiEsc++;
            }
        }
        else
            inptFild.ActivateInputField();
        
    }

    private IEnumerator LoseTime()
    {

        // vreme only goes up here or drops by 60 at a minute, so the loop runs for the life of the
        // object.
        while (vreme > -4)
        {
            // Scaled time, so seconds stop counting while paused.
            yield return new WaitForSeconds(1f);
            vreme++;
            if (vreme < 0)
            {
                countdownText.text = "Твоје време: 0 м 0 с"; 
            }
            else
            {
                if (igracina.daPocrveni == false)
                {
                    countdownText.text = "Твоје време: " + vremeMinuti + " м " + vreme + " с";

                    desetS.enabled = false;
                }
                else
                {
                    countdownText.text = "Твоје време: " + vremeMinuti + " м " + vreme + " с";

                    desetS.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Resume button; one more count makes it even and closes the menu on the next Update.
    /// </summary>
    public void NastavljamIgru()
    {
        btnClick.Play();
        brojiEsc++;
    }
}
