// The host's part that Unity plays: builds the race and the menu scene the way Unity loads them (the
// objects, their scripts, the links that the inspector fills and the buttons' wiring), then plays them
// from the commands wait, hold, press, type, touch, leave, click and slider.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds one scene after Engine.Reset and plays commands against it. igrac is set only by Trka, so
/// in the menu scene it stays null and touch and leave are refused.
/// </summary>
public class Scena
{
    public GameObject igrac;

    /// <summary>Fields of these types that the scene shows, hides or plays get a plain object of their own.</summary>
    static readonly Type[] prikazano =
        { typeof(Text), typeof(Image), typeof(AudioSource), typeof(Animator), typeof(Button), typeof(InputField), typeof(Slider) };

    static GameObject Objekat(string ime, float x = 0, float y = 0, GameObject roditelj = null)
    {
        GameObject o = new GameObject(ime);
        o.transform.position = new Vector3(x, y);
        o.transform.SetParent(roditelj?.transform);
        return o;
    }

    /// <summary>An object that the player can touch: a trigger, or a solid wall.</summary>
    static GameObject Prepreka(string ime, float y, bool okidac = true)
    {
        GameObject o = Objekat(ime, 0, y);
        o.AddComponent<Collider2D>().isTrigger = okidac;
        return o;
    }

    static Component Napravi(Type tip, string ime, GameObject roditelj = null)
    {
        GameObject o = Objekat(ime, 0, 0, roditelj);
        Component c = o.AddComponent(tip);
        // Ekran reads the field's Image and its placeholder's colour, so every InputField needs
        // both.
        if (c is InputField polje)
        {
            polje.image = o.AddComponent<Image>();
            polje.placeholder = Objekat(ime + "Placeholder", 0, 0, o).AddComponent<Text>();
        }
        return c;
    }

    static GameObject Od(object o) => o as GameObject ?? ((Component)o).gameObject;

    /// <summary>
    /// Fills the script's empty public fields as the scene's inspector does: the project's scripts and
    /// the player's Animator are the scene's own, other shown parts are the object's own or new ones.
    /// </summary>
    void Povezi(MonoBehaviour skripta)
    {
        foreach (FieldInfo f in skripta.GetType().GetFields())
        {
            // Fields that are already set are kept, so anything the builder assigns before Povezi
            // survives. A second Povezi on the same script only fills what is still null.
            if (f.IsStatic || f.GetValue(skripta) != null)
            {
                continue;
            }
            Type tip = f.FieldType;
            object vrednost = null;
            if (typeof(MonoBehaviour).IsAssignableFrom(tip))
            {
                // The script's own object is tried first, then the whole scene. If no such script
                // exists, the field stays null.
                vrednost = skripta.gameObject.GetComponent(tip) ?? Object.FindObjectOfType(tip);
            }
            else if (tip == typeof(Animator) && f.Name.StartsWith("igracin"))
            {
                vrednost = igrac.GetComponent<Animator>();
            }
            else if (tip == typeof(GameObject))
            {
                // Each GameObject field gets a new top-level object named after the field, so
                // commands can find it by that name.
                vrednost = Objekat(f.Name);
            }
            else if (prikazano.Contains(tip))
            {
                // A script on the player gets new objects for its shown fields. Otherwise it would
                // reuse the player's own Animator, which is reserved for fields named igracin....
                vrednost = (skripta.gameObject == igrac ? null : skripta.gameObject.GetComponent(tip)) ?? Napravi(tip, f.Name);
            }
            f.SetValue(skripta, vrednost);
        }
    }

    /// <summary>The table's rows belong to highScor, so they are seen only while it is shown.</summary>
    static void UTabelu(MonoBehaviour skripta, GameObject highScor)
    {
        // This needs Povezi to have filled these fields first. Od needs a non-null GameObject or
        // Component.
        foreach (FieldInfo f in skripta.GetType().GetFields().Where(f => f.Name.StartsWith("basBas") || f.Name.StartsWith("OvaIgracina")))
        {
            Od(f.GetValue(skripta)).transform.SetParent(highScor.transform);
        }
    }

    static void Dugme(string ime, GameObject roditelj, Action klik)
    {
        ((Button)Napravi(typeof(Button), ime, roditelj)).onClick.AddListener(klik);
    }

    /// <summary>The volume slider, with both its scripts on one Slider.</summary>
    static void Slajder(GameObject roditelj)
    {
        Slider s = (Slider)Napravi(typeof(Slider), "slajder", roditelj);
        ZaSliderPlayerPrefs pamti = s.gameObject.AddComponent<ZaSliderPlayerPrefs>();
        ZaSlider zaSlider = s.gameObject.AddComponent<ZaSlider>();
        // Both scripts share the one Slider. The listener passes each value change on to ZaSlider.
        pamti.slajder = zaSlider.slajder = s;
        s.onValueChanged.AddListener(zaSlider.MenjamSliderValue);
    }

    public static Scena Trka()
    {
        Engine.Reset();
        Scena s = new Scena();
        // The pause menu's slider comes first, so that it takes the stored value before Timer2 hides the menu.
        GameObject zvukSlika = Objekat("zvukSlika");
        Slajder(zvukSlika);
        Objekat("kamera").AddComponent<CameraController>();

        GameObject igrac = s.igrac = Objekat("igrac");
        igrac.AddComponent<Collider2D>();
        Animator animator = igrac.AddComponent<Animator>();
        igrac.AddComponent<PlayerMovement>();
        // Set before Povezi, so the player's own Animator is kept.
        igrac.AddComponent<PlayerAnimation>().anim = animator;
        igrac.AddComponent<DodatakZaMovement>();
        igrac.AddComponent<collider>();
        igrac.AddComponent<ColliderDesni>();

        GameObject tajmer = Objekat("tajmer");
        tajmer.AddComponent<novipokusajkreniza>();
        Timer2 timer = tajmer.AddComponent<Timer2>();
        timer.zvukSlika = zvukSlika;
        tajmer.AddComponent<krenislikascript>();
        GameObject zvezdaTajmera = Objekat("zvezdaTajmera", 0, 0, tajmer);
        zvezdaTajmera.AddComponent<Animator>();
        zvezdaTajmera.AddComponent<ZvezdaAnimacija>();
        GameObject zvezdaSaStrane = Objekat("zvezdaSaStrane", 0, 0, tajmer);
        zvezdaSaStrane.AddComponent<Animator>();
        zvezdaSaStrane.AddComponent<ZvezdaAnimacijaZaOnuSaStrane>();

        imageNestani zastavica1 = Prepreka("zastavica1", 20).AddComponent<imageNestani>();
        imageNestani zastavica2 = Prepreka("zastavica2", 60).AddComponent<imageNestani>();
        Prepreka("pitanje2", 80).AddComponent<ImageNestani2>();
        Prepreka("pitanjeVol2", 100).AddComponent<ImNestaniVol2>();

        // One small star is shared by both stars.
        Animator malaZvezdica = (Animator)Napravi(typeof(Animator), "malaZvezdica");
        // Star i stands at y = 10 * i and swings between x -1 and 1 at that height, e.g. i = 2
        // gives (-1, 20) and (1, 20).
        for (int i = 1; i <= 2; i++)
        {
            GameObject zvezda = Prepreka("zvezda" + i, 10 * i);
            zvezda.AddComponent<Animator>();
            zvezda.AddComponent<AudioSource>();
            ZvezdaNestani z = zvezda.AddComponent<ZvezdaNestani>();
            z.zvezda = zvezda;
            z.malaZvezdica = malaZvezdica;
            daSeKreceZvezdaLD kretanje = zvezda.AddComponent<daSeKreceZvezdaLD>();
            kretanje.target = new[] { new Vector3(-1, 10 * i), new Vector3(1, 10 * i) };
        }

        Prepreka("zidLevo", 30).AddComponent<TriggerZaLevo>();
        Prepreka("zidDesno", 30).AddComponent<TriggerZaDesno>();
        Prepreka("zidLevoBezSudara", 40).AddComponent<TriggerZaLevoDaSeNeSudaraKoRetard>();
        Prepreka("zidKodZastavice", 58).AddComponent<TriggerZaLevoKodZastavice>();
        Prepreka("stazaL1", 45).AddComponent<ColliderStazaL1>();
        Prepreka("krivina1", 50).AddComponent<ColliderKrivina1Skript>();
        // These are solid walls with no script of their own.
        Prepreka("Collider L strana posleK1", 52, false);
        Prepreka("stD2", 54, false);
        Prepreka("ovde colider D", 56, false);
        Prepreka("pomeranje", 70).AddComponent<daNestaneCollajd>().daSeOvdePojavi = new Vector3(3, 0);
        Prepreka("krajUbrzanja", 90).AddComponent<daNestaneUbrzanjePosleZastavice>();

        GameObject cilj = Prepreka("cilj", 120);
        zaustaviVremeNaCilju kraj = cilj.AddComponent<zaustaviVremeNaCilju>();
        cilj.AddComponent<kameraZaustavljanje>();
        cilj.AddComponent<daStaneNakonCilja>();
        kraj.highScor = Objekat("highScor");
        kraj.linija = Objekat("linija");
        kraj.inputFeeld = (InputField)Napravi(typeof(InputField), "inputFeeld", kraj.linija);

        DaSeKrecuOblaci oblak = Objekat("oblak", -3, 8).AddComponent<DaSeKrecuOblaci>();
        oblak.target = new[] { new Vector3(-3, 8), new Vector3(3, 8) };
        Objekat("p2", 0, -2).AddComponent<kretanjep2>();

        // The flags share one question panel, the one whose input field Timer2 keeps focused.
        s.Povezi(timer);
        // These are set before Povezi(zastavica1) so it keeps the timer's objects instead of
        // making new ones.
        zastavica1.inputField = timer.inptFild;
        zastavica1.soundtrack = timer.soundtrack;
        s.Povezi(zastavica1);
        // Copies every reference field, including those Povezi just filled, so both flags show the
        // same panel. Value fields such as numbers and bools stay each flag's own. This must run
        // before the general Povezi loop, or zastavica2 would get new objects of its own.
        foreach (FieldInfo f in typeof(imageNestani).GetFields().Where(f => !f.FieldType.IsValueType))
        {
            f.SetValue(zastavica2, f.GetValue(zastavica1));
        }
        // These are set before the general Povezi so the table shows the timer's own time and star
        // count.
        kraj.vremecopy = timer.countdownText;
        kraj.basBrZvezdica = timer.brojZvezdica;
        // The scripts are listed first, since Povezi creates objects while it runs.
        foreach (MonoBehaviour skripta in Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
        {
            s.Povezi(skripta);
        }
        UTabelu(kraj, kraj.highScor);
        for (int i = 0; i <= 9; i++)
        {
            // Each of OvaIgracina0 to OvaIgracina9 must be a GameObject field. The CanvasRenderer
            // gives Ekran an alpha to read when it marks a row.
            GameObject red = (GameObject)typeof(zaustaviVremeNaCilju).GetField("OvaIgracina" + i).GetValue(kraj);
            red.tag = red.name;
            red.AddComponent<CanvasRenderer>();
        }
        // The 3-2-1 sound plays on awake in the scene.
        timer.odbrojavanjeZvuk321.Play();
        // The buttons are wired as the inspector wires them. nazad only hides the table.
        timer.dugme1.onClick.AddListener(timer.NastavljamIgru);
        timer.dugme2.onClick.AddListener(kraj.otvoriTabeluIzMenija);
        Dugme("dalje", kraj.linija, kraj.Dalje);
        Dugme("nazad", kraj.highScor, () => kraj.highScor.SetActive(false));
        // The scene's first frame runs the scripts' Start, as loading it in Unity does.
        Engine.Frame();
        return s;
    }

    public static Scena Meni()
    {
        Engine.Reset();
        Scena s = new Scena();
        ZaustaviVremeNaCiljuMeniVersion meni = Objekat("meni").AddComponent<ZaustaviVremeNaCiljuMeniVersion>();
        meni.samMeni = Objekat("samMeni");
        meni.highScor = Objekat("highScor");
        s.Povezi(meni);
        UTabelu(meni, meni.highScor);
        Dugme("tabela", meni.samMeni, meni.AzurirajTabelu);
        Dugme("nazad", meni.highScor, meni.NazadUMeniIzTabele);
        Slajder(meni.samMeni);
        Engine.Frame();
        return s;
    }

    /// <summary>
    /// Parsing is invariant, so "0.3" reads the same in any locale. Bad text throws
    /// FormatException, which Izvrsi turns into an answer.
    /// </summary>
    static float Broj(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Case is ignored, so "escape" gives KeyCode.Escape.
    /// </summary>
    static KeyCode Taster(string s) =>
        Enum.TryParse(s, true, out KeyCode k) ? k : throw new ArgumentException("Nepoznat taster: " + s);

    /// <summary>
    /// Without vidljiv a hidden object is found too. When names repeat, the first one wins.
    /// </summary>
    static GameObject Nadji(string ime, bool vidljiv) =>
        Engine.Objects.FirstOrDefault(o => o.name == ime && (!vidljiv || o.activeInHierarchy))
        ?? throw new ArgumentException(ime + (vidljiv ? " se ne vidi" : " ne postoji"));

    /// <summary>Plays one command and returns the screen after it, or what was wrong with the command.</summary>
    public string Izvrsi(string komanda)
    {
        // This gives at most two parts: "hold A 1.4" becomes "hold" and "A 1.4".
        string[] reci = komanda.Trim().Split(' ', 2);
        string ostatak = reci.Length > 1 ? reci[1].Trim() : "";
        try
        {
            switch (reci[0])
            {
                case "wait":
                    Engine.Run(Broj(ostatak));
                    break;
                case "hold":
                case "press":
                    string[] delovi = ostatak.Split(' ');
                    KeyCode taster = Taster(delovi[0]);
                    // press lasts one frame step. hold without a duration throws
                    // IndexOutOfRangeException, which is turned into an answer.
                    float trajanje = reci[0] == "hold" ? Broj(delovi[1]) : Engine.FrameStep;
                    Engine.Press(taster);
                    Engine.Run(trajanje);
                    Engine.Release(taster);
                    // One more frame runs so the scripts see the key released.
                    Engine.Frame();
                    break;
                case "type":
                    Engine.Type(ostatak);
                    Engine.Frame();
                    break;
                case "touch":
                case "leave":
                    if (igrac == null)
                    {
                        return "Ovde nema igraca";
                    }
                    Engine.Touch(igrac, Nadji(ostatak, false), reci[0] == "touch");
                    Engine.Frame();
                    break;
                case "click":
                    // A hidden object, or one without a Button, gives a "Ne moze" answer.
                    Nadji(ostatak, true).GetComponent<Button>().onClick.Invoke();
                    Engine.Frame();
                    break;
                case "slider":
                    Slider s = Object.FindObjectOfType<Slider>() ?? throw new ArgumentException("slajder se ne vidi");
                    s.value = Broj(ostatak);
                    Engine.Frame();
                    break;
                default:
                    return "Nepoznata komanda: " + komanda;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
        {
            return "Ne moze: " + komanda + " (" + e.Message + ")";
        }
        return Ekran();
    }

    /// <summary>The time, the player's position, each Text, Image, input field, button, slider and animation shown,
    /// the marked table row, the objects shown and hidden, and the sounds played since the last screen.</summary>
    public string Ekran()
    {
        StringBuilder ekran = new StringBuilder(FormattableString.Invariant($"-- t = {Time.time:0.00} s"));
        if (igrac != null)
        {
            ekran.Append(FormattableString.Invariant($", igrac ({igrac.transform.position.x:0.00}, {igrac.transform.position.y:0.00})"));
        }
        // A time scale of 0 is the pause.
        ekran.Append(Time.timeScale == 0 ? ", pauza" : "");
        ekran.AppendLine(FormattableString.Invariant($", jacina zvuka {AudioListener.volume:0.##}"));
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            // A placeholder is shown with its input field.
            if (o.transform.parent?.gameObject.GetComponent<InputField>() != null)
            {
                continue;
            }
            foreach (Text t in o.GetComponents<Text>().Where(t => t.enabled))
            {
                ekran.AppendLine(o.name + ": " + t.text + (t.color == Color.red ? " (crveno)" : ""));
            }
            foreach (Image i in o.GetComponents<Image>().Where(i => i.enabled))
            {
                ekran.AppendLine("[slika " + o.name + "]");
            }
            foreach (InputField f in o.GetComponents<InputField>().Where(f => f.image.enabled))
            {
                // Red is reported only while the field is empty.
                ekran.AppendLine(o.name + " (polje): " + f.text + (f.text == "" && f.placeholder.color == Color.red ? " (crveno)" : ""));
            }
            foreach (Animator a in o.GetComponents<Animator>().Where(a => a.TrueBools().Any()))
            {
                ekran.AppendLine(o.name + " animacija: " + string.Join(", ", a.TrueBools()));
            }
            if (o.GetComponent<Button>() != null)
            {
                ekran.AppendLine("[dugme " + o.name + "]");
            }
            if (o.GetComponent<Slider>() is Slider slajder)
            {
                ekran.AppendLine(FormattableString.Invariant($"[{o.name} {slajder.value:0.##}]"));
            }
            // Objects without a CanvasRenderer are skipped. An alpha above 0 marks the player's
            // row.
            if (o.GetComponent<CanvasRenderer>()?.GetAlpha() > 0)
            {
                ekran.AppendLine(o.name + " oznacen");
            }
        }
        // Plain objects are only shown or hidden.
        ekran.AppendLine("prikazano: " + string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Component>() == null).Select(o => o.name)));
        // activeSelf is used, so an object counts as hidden only when it is switched off itself.
        ekran.AppendLine("skriveno: " + string.Join(", ", Engine.Objects.Where(o => !o.activeSelf).Select(o => o.name)));
        if (Engine.played.Count > 0)
        {
            ekran.AppendLine("zvuk: " + string.Join(", ", Engine.played));
            // The list is cleared so each sound is reported on one screen only.
            Engine.played.Clear();
        }
        return ekran.ToString().TrimEnd();
    }
}
