/*
 * Runs the end of a level: when a 2D collider enters this object's trigger, it stops the timer
 * coroutine and takes half a second off the elapsed time for each collected star. It grades the
 * player from the number of correct answers and turns the grade and the time into a score. Once a
 * name is typed, Dalje inserts the result into a high-score table kept in PlayerPrefs, highest
 * score first, and redraws that table from those keys. The field k, filled during the insert,
 * carries the new row's rank from DodajNoviSkor to Dalje, which then lights that row's marker.
 * Start hides every finish and table element, so they stay hidden until the trigger or a menu call
 * shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class zaustaviVremeNaCilju : MonoBehaviour
{
    /// <summary>
    /// Supplies the elapsed seconds (vreme) and minutes (vremeMinuti) that the finish reads, and
    /// owns the LoseTime coroutine that the finish stops.
    /// </summary>
    public Timer2 nesto;
    public Image papirNaKraju;
    public Image najboljiSkor;
    public GameObject zvezdica;
    /// <summary>
    /// One marker for each visible table row. Start makes all ten transparent through these fields,
    /// but Dalje reaches a marker through its tag, not through these fields.
    /// </summary>
    public GameObject OvaIgracina0, OvaIgracina1, OvaIgracina2, OvaIgracina3, OvaIgracina4, OvaIgracina5, OvaIgracina6, OvaIgracina7, OvaIgracina8, OvaIgracina9;
    public Text tvojeVremeNaKraju;
    public Text brojZvezdica;
    public Text ukupnoVreme;
    public Text resenoZadataka;
    public Text ocena;
    public Text basOcena;
    /// <summary>
    /// Read-only sources. vremecopy already holds the formatted run time, and basBrZvezdica holds
    /// the star count as text, which must parse as a whole number.
    /// </summary>
    public Text vremecopy;
    public Text basBrZvezdica;
    public Text petica;
    public Text cetvorka;
    public Text trojka;
    public Text dvojka;
    public Text kec;
    /// <summary>
    /// Five columns of ten cells each. The field without a suffix is slot 0 and suffix n is slot n,
    /// matching the key prefixes that AzurirajTabelu reads.
    /// </summary>
    public Text basBasIme, basBasIme1, basBasIme2, basBasIme3, basBasIme4, basBasIme5, basBasIme6, basBasIme7, basBasIme8, basBasIme9;
    public Text basBasSkor, basBasSkor1, basBasSkor2, basBasSkor3, basBasSkor4, basBasSkor5, basBasSkor6, basBasSkor7, basBasSkor8, basBasSkor9;
    public Text basBasOcena, basBasOcena1, basBasOcena2, basBasOcena3, basBasOcena4, basBasOcena5, basBasOcena6, basBasOcena7, basBasOcena8, basBasOcena9;
    public Text basBasVreme, basBasVreme1, basBasVreme2, basBasVreme3, basBasVreme4, basBasVreme5, basBasVreme6, basBasVreme7, basBasVreme8, basBasVreme9;
    public Text basBasZvezde, basBasZvezde1, basBasZvezde2, basBasZvezde3, basBasZvezde4, basBasZvezde5, basBasZvezde6, basBasZvezde7, basBasZvezde8, basBasZvezde9;
    public Text tvojSkorNijeNaTabeli;
    public InputField inputFeeld;
    public GameObject linija;
    public GameObject highScor;
    /// <summary>
    /// vremeNakonZvezda holds the raw elapsed seconds before the star bonus. konacnoVreme holds the
    /// time after the bonus, and that is the value that is stored and scored.
    /// </summary>
    public float vremeNakonZvezda;
    public float ukupanBrojZvezdica;
    public float konacnoVreme;
    public float konacnoVremeS;
    public int konacnoVremeM;
    public bool trebaPovecatiStotinke;
    public PlayerMovement igracina;
    /// <summary>
    /// Grade divided by final time, so a higher value is better. It keeps its previous value if the
    /// answer count matches no grade branch.
    /// </summary>
    public float skor;
    public float ocenaFl;
    public AudioSource btnClickDrvo;
    public AudioSource zvukKrozCilj;
    /// <summary>
    /// Set once DodajNoviSkor places the new entry into an occupied slot. After that, the write
    /// into an empty slot no longer raises k.
    /// </summary>
    public bool tortanoWasHere = false;
    /// <summary>
    /// Cached copies of stored slots 0 to 9, filled by AzurirajTabelu only to fill the table cells.
    /// </summary>
    public string imeIgraca, imeIgraca1, imeIgraca2, imeIgraca3, imeIgraca4, imeIgraca5, imeIgraca6, imeIgraca7, imeIgraca8, imeIgraca9;
    public int ocenaIgraca, ocenaIgraca1, ocenaIgraca2, ocenaIgraca3, ocenaIgraca4, ocenaIgraca5, ocenaIgraca6, ocenaIgraca7, ocenaIgraca8, ocenaIgraca9;
    public float skorIgraca, skorIgraca1, skorIgraca2, skorIgraca3, skorIgraca4, skorIgraca5, skorIgraca6, skorIgraca7, skorIgraca8, skorIgraca9;
    public float vremeIgraca, vremeIgraca1, vremeIgraca2, vremeIgraca3, vremeIgraca4, vremeIgraca5, vremeIgraca6, vremeIgraca7, vremeIgraca8, vremeIgraca9;
    public int brzvezdiIgraca, brzvezdiIgraca1, brzvezdiIgraca2, brzvezdiIgraca3, brzvezdiIgraca4, brzvezdiIgraca5, brzvezdiIgraca6, brzvezdiIgraca7, brzvezdiIgraca8, brzvezdiIgraca9;
    /// <summary>
    /// Rank of the newly added entry, where 0 is the top row. It starts at -1, and DodajNoviSkor
    /// adds one for each slot it passes until the entry lands, so k ends equal to the landing
    /// slot's index.
    /// </summary>
    public float k = -1;
    /// <summary>
    /// While true, each occupied slot that DodajNoviSkor checks counts toward k. It is cleared when
    /// the entry lands, so the rows shifted down afterwards are not counted.
    /// </summary>
    public bool mozeGazda = true;

    /// <summary>
    /// Hides the cursor and every finish and table element. The row markers are only made
    /// transparent through alpha, so their objects stay active and FindWithTag can still reach them
    /// later.
    /// </summary>
    void Start()
    {
        najboljiSkor.enabled = false;
        Cursor.visible = false;
        SakrijSliku(papirNaKraju);
        SakrijTekst(tvojSkorNijeNaTabeli);
        OvaIgracina0.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina1.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina2.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina3.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina4.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina5.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina6.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina7.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina8.GetComponent<CanvasRenderer>().SetAlpha(0f);
        OvaIgracina9.GetComponent<CanvasRenderer>().SetAlpha(0f);

        SakrijTekst(tvojeVremeNaKraju);
        SakrijTekst(brojZvezdica);
        SakrijTekst(ukupnoVreme);
        SakrijTekst(resenoZadataka);
        SakrijTekst(ocena);

        linija.SetActive(false);
        highScor.SetActive(false);

        SakrijTekst(petica);
        SakrijTekst(cetvorka);
        SakrijTekst(trojka);
        SakrijTekst(dvojka);
        SakrijTekst(kec);
    }

    void Update()
    {
        // Once the finish has set nemaViseEsc, the name field is activated again on every frame.
        if (igracina.nemaViseEsc == true)
        {
            inputFeeld.ActivateInputField();
        }
    }
    /// <summary>
    /// col is not inspected, so any 2D collider that enters this trigger runs the whole finish, and
    /// a second entry runs it again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col) //zaustavlja vreme i sve ga prikazuje na papiru
    {
        zvukKrozCilj.Play();
        igracina.zaKlizimDaSeCujeKrozZastavicu = true;
        // Stopping the timer here keeps vreme and vremeMinuti fixed while they are read further
        // down.
        nesto.StopCoroutine("LoseTime");
        linija.SetActive(true);
        otkrijSliku(papirNaKraju);
        otkrijTekst(tvojeVremeNaKraju);
        otkrijTekst(brojZvezdica);
        otkrijTekst(ukupnoVreme);
        otkrijTekst(resenoZadataka);
        otkrijTekst(ocena);
        // Setting nemaViseEsc turns on the per-frame activation of the name field in Update.
        igracina.nemaViseEsc = true;
        Cursor.visible = true;
        inputFeeld.ActivateInputField();
        inputFeeld.interactable = true;
        
        //--------------------------ukupno vreme-------------------------------------------

        //text se otkriva sa vremecopy koji se menja u skriptu mOVEMENT
        tvojeVremeNaKraju.text = vremecopy.text;
        brojZvezdica.text = "Број звездица: " + basBrZvezdica.text + " /35";
        // Convert.ToInt32 throws FormatException if the star text is not a whole number, and that
        // stops the rest of this method.
        ukupanBrojZvezdica = System.Convert.ToInt32(basBrZvezdica.text);
        // Total elapsed seconds. Example: vremeMinuti 1 and vreme 30 give 90 s.
        vremeNakonZvezda = nesto.vreme + (nesto.vremeMinuti * 60);
        // Every star counts as half a second off the total time. Example: 90 s with 7 stars gives
        // 90 - 3.5 = 86.5 s.
        konacnoVreme = vremeNakonZvezda - (ukupanBrojZvezdica / 2);
        // Splits the reduced time back into minutes and leftover seconds for display. Example:
        // 86.5 s gives 1 m and 26.5 s.
        konacnoVremeM = Mathf.FloorToInt(konacnoVreme / 60f);
        konacnoVremeS = konacnoVreme % 60f;

        // A total under a minute, including a negative one when the star bonus exceeds the time,
        // is printed as seconds only. Example: 45.5 s prints with no minutes part.
        if (konacnoVremeM < 1)
        {
            ukupnoVreme.text = "Коначно време: " + konacnoVremeS + " c";
        }
        else
        {
            ukupnoVreme.text = "Коначно време: " + konacnoVremeM + " м " + konacnoVremeS + " c";
        }

        // The count out of 12 printed here also picks the grade below.
        resenoZadataka.text = "Знао/ла си " + igracina.brojTacnihOdgovora + " од 12 питања";

        //--------------------------ocena-------------------------------------------
        if (igracina.brojTacnihOdgovora >= 10 && igracina.brojTacnihOdgovora <= 12)
        {
            // 10 to 12 correct answers give grade 5. A count above 12 matches no branch, which
            // leaves skor and ocenaFl and the grade text unchanged.
            ocena.text = "Оцена: одличан";
            otkrijTekst(petica);
            // 1 / (t / g) equals g / t, so a higher grade and a shorter time both raise the score.
            // Example: 86.5 s at grade 5 gives 5 / 86.5 ≈ 0.0578, and the same time at grade 1
            // gives ≈ 0.0116. A final time of exactly 0 gives positive infinity under float
            // division.
            skor = 1 / (konacnoVreme / 5);
            ocenaFl = 5f;
        }
        else if (igracina.brojTacnihOdgovora == 9)
        {
            ocena.text = "Оцена: врло добар";
            otkrijTekst(cetvorka);
            skor = 1 / (konacnoVreme / 4);
            ocenaFl = 4f;
        }
        else if (igracina.brojTacnihOdgovora == 8)
        {
            ocena.text = "Оцена: добар";
            otkrijTekst(trojka);
            skor = 1 / (konacnoVreme / 3);
            ocenaFl = 3f;
        }
        else if (igracina.brojTacnihOdgovora == 7)
        {
            ocena.text = "Оцена: довољан";
            otkrijTekst(dvojka);
            skor = 1 / (konacnoVreme / 2);
            ocenaFl = 2f;
        }
        else if (igracina.brojTacnihOdgovora <= 6)
        {
            // Six or fewer correct answers, including zero, give grade 1.
            ocena.text = "Оцена: недовољан";
            otkrijTekst(kec);
            skor = 1 / (konacnoVreme / 1);
            ocenaFl = 1f;
        }
    }

    /// <summary>
    /// These four helpers only flip the component's enabled flag, so the GameObject itself stays
    /// active.
    /// </summary>
    public void SakrijSliku(Image slika)    //sakriva menij za kraj igrice (papir)
    {
        slika.enabled = false;
    }
    public void otkrijSliku(Image slika)    //otkriva menij za kraj igrice (papir)
    {
        slika.enabled = true;
    }
    public void SakrijTekst(Text tekst)     //sakriva text
    {
        tekst.enabled = false;
    }
    public void otkrijTekst(Text tekst)     //otkriva text
    {
        tekst.enabled = true;
    }
    /// <summary>
    /// Changes nothing until the name field has text. After that it hides the finish paper, shows
    /// the table, stores the result and marks the result's row.
    /// </summary>
    public void Dalje() //menjaa tabelu
    {
        if (inputFeeld.text != string.Empty)
        {
            btnClickDrvo.Play();
            SakrijSliku(papirNaKraju);
            SakrijTekst(tvojeVremeNaKraju);
            SakrijTekst(brojZvezdica);
            SakrijTekst(ukupnoVreme);
            SakrijTekst(resenoZadataka);
            SakrijTekst(ocena);

            linija.SetActive(false);
            SakrijTekst(petica);
            SakrijTekst(cetvorka);
            SakrijTekst(trojka);
            SakrijTekst(dvojka);
            SakrijTekst(kec);
            highScor.SetActive(true);


            // Grade and star count are floored to int for storage. The name is stored as typed,
            // and since only an empty field is rejected, whitespace-only text is accepted.
            DodajNoviSkor(inputFeeld.text, konacnoVreme, skor, Mathf.FloorToInt(ocenaFl), Mathf.FloorToInt(ukupanBrojZvezdica));
            // The table is redrawn after the insert, so it already shows the new entry and the
            // rows it pushed down.
            AzurirajTabelu();

            // k of 0 means the new result took slot 0, the top score.
            if (k == 0)
            {
                najboljiSkor.enabled = true;
            }
            // Rows are found by the tags "OvaIgracina0" to "OvaIgracina9". k is 10 or more when
            // the score landed past the visible ten rows. k is a float, so it must stay a whole
            // number for the tag string to match. It is never reset here, and mozeGazda and
            // tortanoWasHere stay false after the first call, so Dalje is meant to run once per
            // finish.
            if (k < 10)
            {
                zvezdica = GameObject.FindWithTag("OvaIgracina" + k);
                zvezdica.GetComponent<CanvasRenderer>().SetAlpha(1f);
            }
            else
            {
                otkrijTekst(tvojSkorNijeNaTabeli);
            }
        }
        else
        {
            // An empty name only tints the placeholder, and the finish paper stays up.
            inputFeeld.placeholder.color = Color.red;
        }
    }
    /// <summary>
    /// Shows the stored table without adding a result. k is not touched, so neither the row markers
    /// nor the best-score image change here.
    /// </summary>
    public void otvoriTabeluIzMenija()  //otvara tabelu iz mejnija
    {
        highScor.SetActive(true);
        AzurirajTabelu();
    }

    /// <summary>
    /// Inserts the entry in descending score order by carrying it down the slots. At each occupied
    /// slot whose score is lower or equal, the carried entry is written there and the displaced
    /// entry becomes the one carried. At the first empty slot the carried entry is written and the
    /// loop ends. Ties place the newer entry first. Example: stored 0.09 and 0.05 with a new 0.06
    /// leave slot 0 alone, put 0.06 in slot 1 and move 0.05 to the empty slot 2, and k ends at 1.
    /// </summary>
    public void DodajNoviSkor(string imeIgracine, float vremeIgracine, float skorIgracine, int ocenaIgracine, int brojZvezdiIgracine)    //pamti podatke igrača
    {
        string imeZaZameniti = imeIgracine;
        string staroIme;
        float vremeZaZameniti = vremeIgracine;
        float staroVreme;
        float skorZaZameniti = skorIgracine;
        float staroSkor;
        int ocenaZaZameniti = ocenaIgracine;
        int staraOcena;
        int brojZvezdiZaZameniti = brojZvezdiIgracine;
        int staraBrojZvezdica;

        // The loop runs through slot 10, one slot beyond the ten shown rows. That lets k reach 10
        // when a result ranks below all ten visible rows. If all eleven slots are full, whatever
        // is carried at the end is dropped.
        for (int i = 0; i < 11; i++)
        {
            if (PlayerPrefs.HasKey(i + "Skor"))
            {
                if (mozeGazda == true)
                {
                    // k is raised before the comparison, so at the slot where the entry lands it
                    // already equals that slot's index.
                    k++;
                }
                if (PlayerPrefs.GetFloat(i + "Skor") < skorZaZameniti)
                {
                    staroIme = PlayerPrefs.GetString(i + "Ime");
                    staroVreme = PlayerPrefs.GetFloat(i + "Vreme");
                    staroSkor = PlayerPrefs.GetFloat(i + "Skor");
                    staraOcena = PlayerPrefs.GetInt(i + "Ocena");
                    staraBrojZvezdica = PlayerPrefs.GetInt(i + "BrojZvezdi");

                    PlayerPrefs.SetString(i + "Ime", imeZaZameniti);
                    PlayerPrefs.SetFloat(i + "Vreme", vremeZaZameniti);
                    PlayerPrefs.SetFloat(i + "Skor", skorZaZameniti);
                    PlayerPrefs.SetInt(i + "Ocena", ocenaZaZameniti);
                    PlayerPrefs.SetInt(i + "BrojZvezdi", brojZvezdiZaZameniti);

                    imeZaZameniti = staroIme;
                    vremeZaZameniti = staroVreme;
                    skorZaZameniti = staroSkor;
                    ocenaZaZameniti = staraOcena;
                    brojZvezdiZaZameniti = staraBrojZvezdica;

                    tortanoWasHere = true;
                    mozeGazda = false;
                }
                else if (PlayerPrefs.GetFloat(i + "Skor") == skorZaZameniti)
                {
                    // Same swap as the lower-score branch. Float equality is exact here, so only
                    // identical scores take this branch.
                    staroIme = PlayerPrefs.GetString(i + "Ime");
                    staroVreme = PlayerPrefs.GetFloat(i + "Vreme");
                    staroSkor = PlayerPrefs.GetFloat(i + "Skor");
                    staraOcena = PlayerPrefs.GetInt(i + "Ocena");
                    staraBrojZvezdica = PlayerPrefs.GetInt(i + "BrojZvezdi");

                    PlayerPrefs.SetString(i + "Ime", imeZaZameniti);
                    PlayerPrefs.SetFloat(i + "Vreme", vremeZaZameniti);
                    PlayerPrefs.SetFloat(i + "Skor", skorZaZameniti);
                    PlayerPrefs.SetInt(i + "Ocena", ocenaZaZameniti);
                    PlayerPrefs.SetInt(i + "BrojZvezdi", brojZvezdiZaZameniti);

                    imeZaZameniti = staroIme;
                    vremeZaZameniti = staroVreme;
                    skorZaZameniti = staroSkor;
                    ocenaZaZameniti = staraOcena;
                    brojZvezdiZaZameniti = staraBrojZvezdica;

                    mozeGazda = false;
                    tortanoWasHere = true;
                }
            }
            else
            {
                // k is counted here only when the entry reaches an empty slot without displacing
                // anyone. After a swap, k already points at the landing slot.
                if (tortanoWasHere == false)
                {
                    k++;
                }
                mozeGazda = false;
                PlayerPrefs.SetString(i + "Ime", imeZaZameniti);
                PlayerPrefs.SetFloat(i + "Vreme", vremeZaZameniti);
                PlayerPrefs.SetFloat(i + "Skor", skorZaZameniti);
                PlayerPrefs.SetInt(i + "Ocena", ocenaZaZameniti);
                PlayerPrefs.SetInt(i + "BrojZvezdi", brojZvezdiZaZameniti);

                // Setting i to 10 lets the loop's i++ make it 11 and end, so a call fills at most
                // one empty slot.
                i = 10;
            }

        }

    }

    /// <summary>
    /// Reads only slots 0 to 9, so slot 10 is stored but never shown. Missing keys return each
    /// getter's default value, so rows that are not yet used show zero for grade, score, time and
    /// stars.
    /// </summary>
    public void AzurirajTabelu()    //prikazuje tabelu sa najboljm rezultatima
    {
        //---------------------ime----------------------
        imeIgraca = PlayerPrefs.GetString("0Ime");
        basBasIme.text = imeIgraca;
        imeIgraca1 = PlayerPrefs.GetString("1Ime");
        basBasIme1.text = imeIgraca1;
        imeIgraca2 = PlayerPrefs.GetString("2Ime");
        basBasIme2.text = imeIgraca2;
        imeIgraca3 = PlayerPrefs.GetString("3Ime");
        basBasIme3.text = imeIgraca3;
        imeIgraca4 = PlayerPrefs.GetString("4Ime");
        basBasIme4.text = imeIgraca4;
        imeIgraca5 = PlayerPrefs.GetString("5Ime");
        basBasIme5.text = imeIgraca5;
        imeIgraca6 = PlayerPrefs.GetString("6Ime");
        basBasIme6.text = imeIgraca6;
        imeIgraca7 = PlayerPrefs.GetString("7Ime");
        basBasIme7.text = imeIgraca7;
        imeIgraca8 = PlayerPrefs.GetString("8Ime");
        basBasIme8.text = imeIgraca8;
        imeIgraca9 = PlayerPrefs.GetString("9Ime");
        basBasIme9.text = imeIgraca9;

        //---------------------ocena----------------------
        ocenaIgraca = PlayerPrefs.GetInt("0Ocena");
        basBasOcena.text = ocenaIgraca.ToString();
        ocenaIgraca1 = PlayerPrefs.GetInt("1Ocena");
        basBasOcena1.text = ocenaIgraca1.ToString();
        ocenaIgraca2 = PlayerPrefs.GetInt("2Ocena");
        basBasOcena2.text = ocenaIgraca2.ToString();
        ocenaIgraca3 = PlayerPrefs.GetInt("3Ocena");
        basBasOcena3.text = ocenaIgraca3.ToString();
        ocenaIgraca4 = PlayerPrefs.GetInt("4Ocena");
        basBasOcena4.text = ocenaIgraca4.ToString();
        ocenaIgraca5 = PlayerPrefs.GetInt("5Ocena");
        basBasOcena5.text = ocenaIgraca5.ToString();
        ocenaIgraca6 = PlayerPrefs.GetInt("6Ocena");
        basBasOcena6.text = ocenaIgraca6.ToString();
        ocenaIgraca7 = PlayerPrefs.GetInt("7Ocena");
        basBasOcena7.text = ocenaIgraca7.ToString();
        ocenaIgraca8 = PlayerPrefs.GetInt("8Ocena");
        basBasOcena8.text = ocenaIgraca8.ToString();
        ocenaIgraca9 = PlayerPrefs.GetInt("9Ocena");
        basBasOcena9.text = ocenaIgraca9.ToString();

        //---------------------skor----------------------
        skorIgraca = PlayerPrefs.GetFloat("0Skor");
        basBasSkor.text = skorIgraca.ToString();
        skorIgraca1 = PlayerPrefs.GetFloat("1Skor");
        basBasSkor1.text = skorIgraca1.ToString();
        skorIgraca2 = PlayerPrefs.GetFloat("2Skor");
        basBasSkor2.text = skorIgraca2.ToString();
        skorIgraca3 = PlayerPrefs.GetFloat("3Skor");
        basBasSkor3.text = skorIgraca3.ToString();
        skorIgraca4 = PlayerPrefs.GetFloat("4Skor");
        basBasSkor4.text = skorIgraca4.ToString();
        skorIgraca5 = PlayerPrefs.GetFloat("5Skor");
        basBasSkor5.text = skorIgraca5.ToString();
        skorIgraca6 = PlayerPrefs.GetFloat("6Skor");
        basBasSkor6.text = skorIgraca6.ToString();
        skorIgraca7 = PlayerPrefs.GetFloat("7Skor");
        basBasSkor7.text = skorIgraca7.ToString();
        skorIgraca8 = PlayerPrefs.GetFloat("8Skor");
        basBasSkor8.text = skorIgraca8.ToString();
        skorIgraca9 = PlayerPrefs.GetFloat("9Skor");
        basBasSkor9.text = skorIgraca9.ToString();

        //---------------------vreme----------------------
        vremeIgraca = PlayerPrefs.GetFloat("0Vreme");
        // Minutes are always printed here, unlike the finish text. Example: 45.5 s shows as "0 м
        // 45.5 с".
        basBasVreme.text = Mathf.FloorToInt(vremeIgraca/60f) + " м " + (vremeIgraca % 60f) + " с";
        vremeIgraca1 = PlayerPrefs.GetFloat("1Vreme");
        basBasVreme1.text = Mathf.FloorToInt(vremeIgraca1 / 60f) + " м " + (vremeIgraca1 % 60f) + " с";
        vremeIgraca2 = PlayerPrefs.GetFloat("2Vreme");
        basBasVreme2.text = Mathf.FloorToInt(vremeIgraca2 / 60f) + " м " + (vremeIgraca2 % 60f) + " с";
        vremeIgraca3 = PlayerPrefs.GetFloat("3Vreme");
        basBasVreme3.text = Mathf.FloorToInt(vremeIgraca3 / 60f) + " м " + (vremeIgraca3 % 60f) + " с";
        vremeIgraca4 = PlayerPrefs.GetFloat("4Vreme");
        basBasVreme4.text = Mathf.FloorToInt(vremeIgraca4 / 60f) + " м " + (vremeIgraca4 % 60f) + " с";
        vremeIgraca5 = PlayerPrefs.GetFloat("5Vreme");
        basBasVreme5.text = Mathf.FloorToInt(vremeIgraca5 / 60f) + " м " + (vremeIgraca5 % 60f) + " с";
        vremeIgraca6 = PlayerPrefs.GetFloat("6Vreme");
        basBasVreme6.text = Mathf.FloorToInt(vremeIgraca6 / 60f) + " м " + (vremeIgraca6 % 60f) + " с";
        vremeIgraca7 = PlayerPrefs.GetFloat("7Vreme");
        basBasVreme7.text = Mathf.FloorToInt(vremeIgraca7 / 60f) + " м " + (vremeIgraca7 % 60f) + " с";
        vremeIgraca8 = PlayerPrefs.GetFloat("8Vreme");
        basBasVreme8.text = Mathf.FloorToInt(vremeIgraca8 / 60f) + " м " + (vremeIgraca8 % 60f) + " с";
        vremeIgraca9 = PlayerPrefs.GetFloat("9Vreme");
        basBasVreme9.text = Mathf.FloorToInt(vremeIgraca9 / 60f) + " м " + (vremeIgraca9 % 60f) + " с";

        //---------------------brzvezdi----------------------
        brzvezdiIgraca = PlayerPrefs.GetInt("0BrojZvezdi");
        // Every row is shown against the same fixed total of 35 stars used on the finish paper.
        basBasZvezde.text = brzvezdiIgraca + " / 35";
        brzvezdiIgraca1 = PlayerPrefs.GetInt("1BrojZvezdi");
        basBasZvezde1.text = brzvezdiIgraca1 + " / 35";
        brzvezdiIgraca2 = PlayerPrefs.GetInt("2BrojZvezdi");
        basBasZvezde2.text = brzvezdiIgraca2 + " / 35";
        brzvezdiIgraca3 = PlayerPrefs.GetInt("3BrojZvezdi");
        basBasZvezde3.text = brzvezdiIgraca3 + " / 35";
        brzvezdiIgraca4 = PlayerPrefs.GetInt("4BrojZvezdi");
        basBasZvezde4.text = brzvezdiIgraca4 + " / 35";
        brzvezdiIgraca5 = PlayerPrefs.GetInt("5BrojZvezdi");
        basBasZvezde5.text = brzvezdiIgraca5 + " / 35";
        brzvezdiIgraca6 = PlayerPrefs.GetInt("6BrojZvezdi");
        basBasZvezde6.text = brzvezdiIgraca6 + " / 35";
        brzvezdiIgraca7 = PlayerPrefs.GetInt("7BrojZvezdi");
        basBasZvezde7.text = brzvezdiIgraca7 + " / 35";
        brzvezdiIgraca8 = PlayerPrefs.GetInt("8BrojZvezdi");
        basBasZvezde8.text = brzvezdiIgraca8 + " / 35";
        brzvezdiIgraca9 = PlayerPrefs.GetInt("9BrojZvezdi");
        basBasZvezde9.text = brzvezdiIgraca9 + " / 35";
    }
}
