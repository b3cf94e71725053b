using System.Collections.Generic;//Are used in almost every script file
using UnityEngine;//Are used in almost every script file
using UnityEngine.UI;//Adds functionality of unitys UI
using UnityEngine.SceneManagement;//Adds functionality to manage scenes
using System.IO;//Adds functionality to be able to read an write files

/// <summary>
/// Menu script that swaps the main menu for a ten-row high score table read from PlayerPrefs and
/// swaps back again.
/// </summary>
public class ZaustaviVremeNaCiljuMeniVersion : MonoBehaviour
{
    /// <summary>
    /// The ten Text fields in each group are one column of the table, and the suffix 0 to 9 is the
    /// row, matching the digit at the front of each PlayerPrefs key.
    /// </summary>
    public Text basBasIme;
    public Text basBasIme1;
    public Text basBasIme2;
    public Text basBasIme3;
    public Text basBasIme4;
    public Text basBasIme5;
    public Text basBasIme6;
    public Text basBasIme7;
    public Text basBasIme8;
    public Text basBasIme9;

    public Text basBasSkor;
    public Text basBasSkor1;
    public Text basBasSkor2;
    public Text basBasSkor3;
    public Text basBasSkor4;
    public Text basBasSkor5;
    public Text basBasSkor6;
    public Text basBasSkor7;
    public Text basBasSkor8;
    public Text basBasSkor9;

    public Text basBasOcena;
    public Text basBasOcena1;
    public Text basBasOcena2;
    public Text basBasOcena3;
    public Text basBasOcena4;
    public Text basBasOcena5;
    public Text basBasOcena6;
    public Text basBasOcena7;
    public Text basBasOcena8;
    public Text basBasOcena9;

    public Text basBasVreme;
    public Text basBasVreme1;
    public Text basBasVreme2;
    public Text basBasVreme3;
    public Text basBasVreme4;
    public Text basBasVreme5;
    public Text basBasVreme6;
    public Text basBasVreme7;
    public Text basBasVreme8;
    public Text basBasVreme9;

    public Text basBasZvezde;
    public Text basBasZvezde1;
    public Text basBasZvezde2;
    public Text basBasZvezde3;
    public Text basBasZvezde4;
    public Text basBasZvezde5;
    public Text basBasZvezde6;
    public Text basBasZvezde7;
    public Text basBasZvezde8;
    public Text basBasZvezde9;

    public GameObject highScor;//Class GameObject has all components attached to objects - this one is highScor which is a serialized field in unity - so we can get the object where we attached this script and
    public GameObject samMeni;

    public AudioSource btnClick;

    /// <summary>
    /// These fields only mirror the last values read in AzurirajTabelu; they are overwritten on
    /// every open and are never written back to PlayerPrefs.
    /// </summary>
    public string imeIgraca;//We need to actually have values saved in a regualar string so we can save several other players that complete the level
    public string imeIgraca1;
    public string imeIgraca2;
    public string imeIgraca3;
    public string imeIgraca4;
    public string imeIgraca5;
    public string imeIgraca6;
    public string imeIgraca7;
    public string imeIgraca8;
    public string imeIgraca9;

    public int ocenaIgraca;//As above - to store values for the ocena variable
    public int ocenaIgraca1;
    public int ocenaIgraca2;
    public int ocenaIgraca3;
    public int ocenaIgraca4;
    public int ocenaIgraca5;
    public int ocenaIgraca6;
    public int ocenaIgraca7;
    public int ocenaIgraca8;
    public int ocenaIgraca9;

    public float skorIgraca;//As above - to store values for the skor variable
    public float skorIgraca1;
    public float skorIgraca2;
    public float skorIgraca3;
    public float skorIgraca4;
    public float skorIgraca5;
    public float skorIgraca6;
    public float skorIgraca7;
    public float skorIgraca8;
    public float skorIgraca9;

    public float vremeIgraca;//As above - to store values for the time variable
    public float vremeIgraca1;
    public float vremeIgraca2;
    public float vremeIgraca3;
    public float vremeIgraca4;
    public float vremeIgraca5;
    public float vremeIgraca6;
    public float vremeIgraca7;
    public float vremeIgraca8;
    public float vremeIgraca9;

    public int brzvezdiIgraca;//As above - to store values for the number of stars variable
    public int brzvezdiIgraca1;
    public int brzvezdiIgraca2;
    public int brzvezdiIgraca3;
    public int brzvezdiIgraca4;
    public int brzvezdiIgraca5;
    public int brzvezdiIgraca6;
    public int brzvezdiIgraca7;
    public int brzvezdiIgraca8;
    public int brzvezdiIgraca9;

    void Start()
    {//Method start is called once when the game where this script is loaded
        // Hiding the table at start means the rows keep whatever placeholder text they have until
        // AzurirajTabelu fills them.
        highScor.SetActive(false);//HighScor is set to false meaning it is not visible and nothing happens in the high scores view until someone clicks on a button to show the high scores
    }

    void Update()
    {//Update is called every frame
        // Forcing the time scale back to 1 every frame undoes any pause carried over from a level,
        // so the menu always runs at normal speed.
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Reads all ten rows on every click, so scores saved since the last view show up without
    /// reloading the scene.
    /// </summary>
    public void AzurirajTabelu()
    {//Method regulating the functionality of the onClick event on the button icon named View Scoreboard
        btnClick.Play();//When this button is clicked there is an onClick sound associated to it that has to be played
        highScor.SetActive(true);//HighScor is set to true meaning it is visible and all the items inside this gameobject that is in the form of a canvas are visible and start working
        samMeni.SetActive(false);//At the same time we want to hide the regular main menu so as to avoid confusion

        //In the below lines we simply get the saved values for all players and show them on the canvas

        imeIgraca = PlayerPrefs.GetString("0Ime");
        // A key that was never saved reads as an empty string, so unused rows show a blank name.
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

        // A missing int or float key reads as 0, so an unused row shows grade 0, score 0, time 0 м
        // 0 с and 0 / 35 stars.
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

        // A float score uses the default ToString, so a value such as 1234.5 shows its decimals as
        // stored.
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

        // The stored time is in seconds and is split into minutes and seconds, for example 135.25
        // shows as 2 м 15.25 с because the remainder keeps its fraction.
        vremeIgraca = PlayerPrefs.GetFloat("0Vreme");
        basBasVreme.text = Mathf.FloorToInt(vremeIgraca / 60) + " м " + (vremeIgraca % 60) + " с";
        vremeIgraca1 = PlayerPrefs.GetFloat("1Vreme");
        basBasVreme1.text = Mathf.FloorToInt(vremeIgraca1 / 60) + " м " + (vremeIgraca1 % 60) + " с";
        vremeIgraca2 = PlayerPrefs.GetFloat("2Vreme");
        basBasVreme2.text = Mathf.FloorToInt(vremeIgraca2 / 60) + " м " + (vremeIgraca2 % 60) + " с";
        vremeIgraca3 = PlayerPrefs.GetFloat("3Vreme");
        basBasVreme3.text = Mathf.FloorToInt(vremeIgraca3 / 60) + " м " + (vremeIgraca3 % 60) + " с";
        vremeIgraca4 = PlayerPrefs.GetFloat("4Vreme");
        basBasVreme4.text = Mathf.FloorToInt(vremeIgraca4 / 60) + " м " + (vremeIgraca4 % 60) + " с";
        vremeIgraca5 = PlayerPrefs.GetFloat("5Vreme");
        basBasVreme5.text = Mathf.FloorToInt(vremeIgraca5 / 60) + " м " + (vremeIgraca5 % 60) + " с";
        vremeIgraca6 = PlayerPrefs.GetFloat("6Vreme");
        basBasVreme6.text = Mathf.FloorToInt(vremeIgraca6 / 60) + " м " + (vremeIgraca6 % 60) + " с";
        vremeIgraca7 = PlayerPrefs.GetFloat("7Vreme");
        basBasVreme7.text = Mathf.FloorToInt(vremeIgraca7 / 60) + " м " + (vremeIgraca7 % 60) + " с";
        vremeIgraca8 = PlayerPrefs.GetFloat("8Vreme");
        basBasVreme8.text = Mathf.FloorToInt(vremeIgraca8 / 60) + " м " + (vremeIgraca8 % 60) + " с";
        vremeIgraca9 = PlayerPrefs.GetFloat("9Vreme");
        basBasVreme9.text = Mathf.FloorToInt(vremeIgraca9 / 60) + " м " + (vremeIgraca9 % 60) + " с";

        brzvezdiIgraca = PlayerPrefs.GetInt("0BrojZvezdi");
        // The 35 here is written by hand and has to match the cap on brojZvezdica in
        // ZvezdaNestani.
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

    public void NazadUMeniIzTabele()
    {//Method regulating the functionality of the onClick event on the button icon named BACK - from the high score view back to the regular main menu
        btnClick.Play();//When this button is clicked there is an onClick sound associated to it that has to be played
        highScor.SetActive(false);//HighScor is set to false meaning it is not visible and all the items inside this gameobject that is in the form of a canvas are hiden and it does not work
        samMeni.SetActive(true);//We want to show the regular main menu in this method
    }
}
