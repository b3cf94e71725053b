/*
 * Drives the race scene through text commands and checks the player, camera, timer, question
 * panels, stars, pause menu and finish table. Each test starts a fresh race with Trka, then reads
 * scripts through Skripta and objects by name. Most checks depend on the exact waits that come
 * before them, since behaviour is timed from the start of the race. Some tests step the engine
 * directly so a key can be checked while it is still held. Score tests seed the PlayerPrefs file
 * with Upisi before the race, giving the finish table rows to sort against.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The race scene, played as a player plays it.</summary>
public class TrkaTests : Igra
{
    [Fact]
    public void OdbrojavanjePaTajmerKrecePosleTriSekunde()
    {
        // At 2.4 s the countdown is still running: the timer reads 0 s, the start image shows, and
        // held A has not moved the player from the origin.
        Trka("wait 1", "hold A 1.4");
        Assert.Equal("Твоје време: 0 м 0 с", Skripta<Timer2>().countdownText.text);
        Assert.True(Skripta<krenislikascript>().slika.enabled);
        Assert.Equal(new Vector3(0, 0), Polozaj("igrac"));
        Assert.True(Objekat("igrac").GetComponent<Animator>().GetBool("PauziramIgricu"));
        Assert.True(Objekat("zvezdaTajmera").GetComponent<Animator>().GetBool("pocni"));
        Assert.Equal(0.4f, Objekat("zvezdaSaStrane").GetComponent<Animator>().speed);

        // At 3.4 s the countdown has ended and the pause flag on the player's animator is cleared.
        Igraj("wait 1");
        Assert.Equal(0, Skripta<novipokusajkreniza>().timeLeft);
        Assert.False(Igrac.neMozeNaOdbrojavanju);
        Assert.True(Igrac.neMozeLDnastartu);
        Assert.False(Objekat("igrac").GetComponent<Animator>().GetBool("PauziramIgricu"));

        // At 4.4 s the timer shows 1 s, so timing starts about 3 s in.
        Igraj("wait 1");
        Assert.False(Skripta<krenislikascript>().slika.enabled);
        Assert.Equal("Твоје време: 0 м 1 с", Skripta<Timer2>().countdownText.text);
    }

    [Fact]
    public void IgracVoziUzStazuKameraGaPratiOblaciPlove()
    {
        Trka("wait 4");
        float y = Polozaj("igrac").y, kamera = Polozaj("kamera").y, oblak = Polozaj("oblak").x;
        // This is one second of waiting plus one of holding D; the player's y gain is matched to
        // one decimal place, and the camera's to three.
        Igraj("wait 1", "hold D 1");
        Assert.Equal(y + 10.1f, Polozaj("igrac").y, 1);
        Assert.Equal(Polozaj("igrac").y - y, Polozaj("kamera").y - kamera, 3);
        Assert.NotEqual(oblak, Polozaj("oblak").x);
        Assert.Equal(7, Polozaj("p2").x, 1);
    }

    [Fact]
    public void KratakPritisakSkreceDugoDrzanjeKlizi()
    {
        Trka("wait 4");
        // Press and Release around Engine.Run keep A down for exactly 0.3 s, so the Left flag is
        // read while the key is still held.
        Engine.Press(KeyCode.A);
        Engine.Run(0.3f);
        Assert.True(Objekat("igrac").GetComponent<Animator>().GetBool("Left"));
        Engine.Release(KeyCode.A);
        Igraj("wait 0.5");
        float x = Polozaj("igrac").x;
        // A 0.3 s press and then 0.5 s of coasting end about 1.2 units left of the start.
        Assert.Equal(-1.2f, x, 1);
        Assert.False(Objekat("igrac").GetComponent<Animator>().GetBool("Left"));

        // Holding A for 1.2 s starts the slide; one frame of Space during it must not begin
        // braking.
        Igraj("hold A 1.2");
        x = Polozaj("igrac").x;
        Assert.True(Igrac.klizimBool);
        Engine.Press(KeyCode.Space);
        Engine.Frame();
        Assert.False(Igrac.pocniUsporavanje);
        Engine.Release(KeyCode.Space);
        // The slide carries the player more than one unit further left within 0.3 s and has
        // stopped by the following 0.5 s.
        Igraj("wait 0.3");
        Assert.True(Polozaj("igrac").x < x - 1);
        Igraj("wait 0.3");
        x = Polozaj("igrac").x;
        Igraj("wait 0.5");
        Assert.Equal(x, Polozaj("igrac").x);
        Assert.False(Igrac.neMozeUsporDokKlizim);
    }

    [Fact]
    public void KratakPritisakPosleSudaraPustaKlizanje()
    {
        Trka("wait 4", "touch Collider L strana posleK1", "press D");
        Assert.True(Objekat("igrac").GetComponent<Animator>().GetBool("klizimBrtDesno"));
    }

    [Fact]
    public void KocnicaUsporavaPaPuzCekaTriSekunde()
    {
        Trka("wait 4");
        float y = Polozaj("igrac").y;
        // Space stays down across the waits until the Release below.
        Engine.Press(KeyCode.Space);
        string ekran = Igraj("wait 1.5");
        Assert.Contains("zvuk: zvukUsporavanje", ekran);
        // Braking for 1.5 s gives zakoci 0.5 and between 6 and 6.5 units of forward travel.
        Assert.Equal(0.5f, Igrac.zakoci);
        Assert.True(Objekat("bar").GetComponent<Animator>().GetBool("pustiBar"));
        Assert.InRange(Polozaj("igrac").y - y, 6f, 6.5f);

        // After 3.5 s of holding, zakoci is 1, puz shows and braking has stopped, although Space
        // is still down.
        Igraj("wait 2");
        Assert.Equal(1, Igrac.zakoci);
        Assert.True(Objekat("puz").activeSelf);
        Assert.False(Igrac.pocniUsporavanje);
        Engine.Release(KeyCode.Space);
        // One second after release a new press cannot brake; 3.1 s later puz is hidden, and a 1.1
        // s hold brings it back.
        Igraj("wait 1", "press Space");
        Assert.False(Igrac.pocniUsporavanje);
        Igraj("wait 3.1");
        Assert.False(Objekat("puz").activeSelf);
        Igraj("hold Space 1.1");
        Assert.True(Objekat("puz").activeSelf);
        Assert.Equal(1, Igrac.zakoci);
    }

    [Fact]
    public void KocnicaNeRadiNaOdbrojavanju()
    {
        // Space held for 1.5 s during the countdown starts neither braking nor puz.
        Trka("hold Space 1.5");
        Assert.False(Igrac.pocniUsporavanje);
        Assert.False(Objekat("puz").activeSelf);
    }

    [Fact]
    public void ZidoviZaustavljajuKretanjeKaSebi()
    {
        // While zidLevo is touched, holding A leaves x at 0; after leaving it, the same hold moves
        // the player more than one unit left.
        Trka("wait 4", "touch zidLevo", "hold A 0.5");
        Assert.Equal(0, Polozaj("igrac").x);
        Assert.True(Objekat("igrac").GetComponent<Animator>().GetBool("klizimBrt"));
        Igraj("leave zidLevo", "hold A 0.5");
        Assert.True(Polozaj("igrac").x < -1);
        Assert.False(Objekat("igrac").GetComponent<Animator>().GetBool("klizimBrt"));

        // This collider holds x fixed while D is held.
        Igraj("touch ovde colider D");
        float x = Polozaj("igrac").x;
        Igraj("hold D 0.5");
        Assert.Equal(x, Polozaj("igrac").x);

        Igraj("touch pomeranje");
        Assert.Equal(3, Polozaj("colajdObj").x);
    }

    [Fact]
    public void PosleKrivineIgracOpetVoziNapred()
    {
        // While krivina1 is touched, y stays fixed; after leaving it, the player gains more than 4
        // units in one second.
        Trka("wait 4", "touch krivina1");
        float y = Polozaj("igrac").y;
        Igraj("wait 1");
        Assert.Equal(y, Polozaj("igrac").y);
        Igraj("leave krivina1", "wait 1");
        Assert.True(Polozaj("igrac").y > y + 4);
    }

    [Fact]
    public void TacanOdgovorNaZastaviciVracaBrzinuPostepeno()
    {
        // Three seconds after the flag, the panel shows 7, speed is cut to 0.025 and A does not
        // steer.
        Trka("wait 4", "touch zastavica1", "wait 3");
        imageNestani zastavica = Skripta<imageNestani>();
        Assert.True(zastavica.ovaSlika.enabled);
        Assert.Equal("7", zastavica.odbrojavanje.text);
        Assert.Equal(0.025f, Igrac.daBudeNula);
        Igraj("hold A 0.5");
        Assert.Equal(0, Polozaj("igrac").x);
        Assert.False(Objekat("igrac").GetComponent<Animator>().GetBool("Left"));
        // Escape does not pause while the question is open, so timeScale stays 1.
        Igraj("press Escape");
        Assert.Equal(1, Time.timeScale);
        string ekran = Igraj("wait 3.5");
        Assert.Contains("zvuk: zvukZaPocetakOdb", ekran);

        // Odgovor multiplies the two shown numbers, so 6 and 7 give 42; a right answer counts
        // once, hides the panel and starts ramping the speed back up.
        Igraj("type " + Odgovor(zastavica.prviBroj, zastavica.drugiBroj), "press Return");
        Assert.Equal(1, Igrac.brojTacnihOdgovora);
        Assert.False(zastavica.ovaSlika.enabled);
        Assert.True(Igrac.neMozeMeni);
        Assert.InRange(Igrac.daBudeNula, 0.01f, 0.5f);
        // After 2.2 s more, forward and sideways speeds are both back at 1.
        Igraj("wait 2.2");
        Assert.Equal(1, Igrac.daBudeNula);
        Assert.Equal(1, Igrac.daBudeNulaLevoDesno);
        Assert.False(Igrac.laganoUbrzanjeBool);

        // The same imageNestani reference supplies the second flag's numbers; answering it leaves
        // the speed at 1.
        Igraj("touch krajUbrzanja", "touch zastavica2");
        Igraj("type " + Odgovor(zastavica.prviBroj, zastavica.drugiBroj), "press Return");
        Assert.Equal(2, Igrac.brojTacnihOdgovora);
        Assert.Equal(1, Igrac.daBudeNula);
    }

    [Fact]
    public void PogresanIPrazanOdgovorTrazeOpet()
    {
        // Return on an empty field shows no error.
        Trka("wait 4", "touch zastavica1", "press Return");
        imageNestani zastavica = Skripta<imageNestani>();
        Assert.False(zastavica.pogresioSi.enabled);

        // The product plus one never equals the product, so this answer is always wrong.
        int pogresno = int.Parse(Odgovor(zastavica.prviBroj, zastavica.drugiBroj)) + 1;
        Igraj("type " + pogresno, "press Return");
        // A wrong answer shows the red message, empties the field and keeps the panel open without
        // counting.
        Assert.True(zastavica.pogresioSi.enabled);
        Assert.Equal("Погрешио/ла си, покушај поново!", zastavica.pogresioSi.text);
        Assert.Equal(Color.red, zastavica.pogresioSi.color);
        Assert.Equal("", zastavica.inputField.text);
        Assert.True(zastavica.ovaSlika.enabled);
        Assert.Equal(0, Igrac.brojTacnihOdgovora);
    }

    [Fact]
    public void IstekloVremeDodajeDesetSekundi()
    {
        // 4 + 11.1 s, less the 3 s before timing starts, leaves 12 s; vreme 22 is that plus a 10 s
        // penalty.
        Trka("wait 4", "touch zastavica1", "wait 11.1");
        Timer2 timer = Skripta<Timer2>();
        Assert.Equal(22, timer.vreme);
        Assert.True(Igrac.daPocrveni);
        Assert.Equal(1, Igrac.daBudeNula);
        Igraj("wait 1");
        Assert.False(Skripta<imageNestani>().ovaSlika.enabled);
        Assert.True(Igrac.plusDesetSekundi);
        Assert.Equal(0, Igrac.incest);
        Assert.Equal("Твоје време: 0 м 23 с", timer.countdownText.text);
    }

    [Fact]
    public void KaznaPrekoMinutaZadrzavaSekunde()
    {
        // 47 + 12 − 3 = 56 s, plus 10 is 66 s, so the seconds wrap past the minute to 1 m 6 s.
        Trka("wait 47", "touch zastavica1", "wait 12");
        Assert.Equal("Твоје време: 1 м 6 с", Skripta<Timer2>().countdownText.text);
    }

    [Fact]
    public void DrugeZoneBezOdbrojavanja()
    {
        // pitanje2 slows the player to 0.05, and a right answer restores 1.
        Trka("wait 4", "touch pitanje2");
        ImageNestani2 zona = Skripta<ImageNestani2>();
        Assert.True(zona.ovaSlika.enabled);
        Assert.Equal(0.05f, Igrac.daBudeNula);
        Igraj("type " + Odgovor(zona.prviBroj, zona.drugiBroj), "press Return");
        Assert.Equal(1, Igrac.daBudeNula);
        Assert.False(zona.ovaSlika.enabled);

        Igraj("touch pitanjeVol2");
        ImNestaniVol2 vol2 = Skripta<ImNestaniVol2>();
        // The pitanjeVol2 answer raises forward and sideways speed to 1.4.
        Igraj("type " + Odgovor(vol2.prviBroj, vol2.drugiBroj), "press Return");
        Assert.Equal(1.4f, Igrac.daBudeNula);
        Assert.Equal(1.4f, Igrac.daBudeNulaLevoDesno);
    }

    [Fact]
    public void ZvezdaSeBrojiJednom()
    {
        // The screen output names the star's sound, the counter reads 1, and the star stops
        // moving.
        string ekran = Trka("wait 4", "touch zvezda1");
        Assert.Contains("zvuk: zvezda1", ekran);
        Assert.Equal("1", Skripta<Timer2>().brojZvezdica.text);
        Assert.Equal(0, Objekat("zvezda1").GetComponent<daSeKreceZvezdaLD>().speed);
        Assert.True(Objekat("zvezda1").GetComponent<Animator>().GetBool("zvezdaCuknuta"));
        Assert.True(Objekat("malaZvezdica").GetComponent<Animator>().GetBool("zvezdicaDaSePoveca"));
        // After 0.3 s, brojac is 1 on both zvezda1 and zvezda2.
        Igraj("wait 0.3");
        Assert.Equal(1, Objekat("zvezda1").GetComponent<ZvezdaNestani>().brojac);
        Assert.Equal(1, Objekat("zvezda2").GetComponent<ZvezdaNestani>().brojac);
        Igraj("wait 0.3");
        Assert.False(Objekat("malaZvezdica").GetComponent<Animator>().GetBool("zvezdicaDaSePoveca"));

        // Touching the same star again does not add to the count; with the count forced to 35,
        // touching zvezda2 still shows 35.
        Igraj("leave zvezda1", "touch zvezda1");
        Assert.Equal("1", Skripta<Timer2>().brojZvezdica.text);
        Igrac.brojZvezdica = 35;
        Igraj("touch zvezda2");
        Assert.Equal("35", Skripta<Timer2>().brojZvezdica.text);
    }

    [Fact]
    public void EscapeOtvaraIZatvaraMeni()
    {
        // Escape sets timeScale to 0; for 2 s of waiting, vreme stays at 1 and the player stays in
        // place.
        Trka("wait 4", "press Escape");
        Timer2 timer = Skripta<Timer2>();
        Assert.Equal(0, Time.timeScale);
        Assert.True(timer.pauzaMeni.enabled);
        Assert.True(timer.dugme1.gameObject.activeSelf);
        float y = Polozaj("igrac").y;
        Igraj("wait 2");
        Assert.Equal(1, timer.vreme);
        Assert.Equal(y, Polozaj("igrac").y);

        // A second Escape resumes; dugme1 closes the menu, dugme2 opens the table and nazad closes
        // it.
        Igraj("press Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(timer.pauzaMeni.enabled);
        Igraj("press Escape", "click dugme1");
        Assert.False(timer.pauzaMeni.enabled);
        Igraj("press Escape", "click dugme2");
        Assert.True(Objekat("highScor").activeSelf);
        Igraj("click dugme1", "click nazad");
        Assert.False(Objekat("highScor").activeSelf);

        // Once the finish is touched, Escape no longer opens the menu.
        Igraj("touch cilj", "press Escape");
        Assert.False(timer.pauzaMeni.enabled);
    }

    [Fact]
    public void CiljPokazujeKonacnoVremeIUpisujeRezultat()
    {
        // 93 s less the 3 s countdown is 90 s, or 1 m 30 s; stars and answers are set just before
        // the finish so the summary shows them.
        Trka("wait 93");
        Igrac.brojZvezdica = 7;
        Igrac.brojTacnihOdgovora = 9;
        Igraj("wait 0.1", "touch cilj");
        zaustaviVremeNaCilju kraj = Skripta<zaustaviVremeNaCilju>();
        Assert.Equal("Твоје време: 1 м 30 с", kraj.tvojeVremeNaKraju.text);
        Assert.Equal("Број звездица: 7 /35", kraj.brojZvezdica.text);
        Assert.Equal("Коначно време: 1 м 26.5 c", kraj.ukupnoVreme.text);
        Assert.Equal("Знао/ла си 9 од 12 питања", kraj.resenoZadataka.text);
        Assert.Equal("Оцена: врло добар", kraj.ocena.text);
        Assert.True(kraj.cetvorka.enabled);
        // For 2 s after the finish, the timer, player and camera stay unchanged.
        float y = Polozaj("igrac").y, kamera = Polozaj("kamera").y;
        Igraj("wait 2");
        Assert.Equal("Твоје време: 1 м 30 с", Skripta<Timer2>().countdownText.text);
        Assert.Equal(y, Polozaj("igrac").y);
        Assert.Equal(kamera, Polozaj("kamera").y);

        // Dalje with an empty name turns the placeholder red and writes no row.
        Igraj("click dalje");
        Assert.Equal(Color.red, kraj.inputFeeld.placeholder.color);
        Assert.False(PlayerPrefs.HasKey("0Ime"));

        Igraj("type Ana", "click dalje");
        Assert.True(kraj.highScor.activeSelf);
        Assert.Equal("Ana", kraj.basBasIme.text);
        Assert.Equal("1 м 26.5 с", kraj.basBasVreme.text);
        Assert.Equal("4", kraj.basBasOcena.text);
        Assert.Equal("7 / 35", kraj.basBasZvezde.text);
        Assert.Equal(1, kraj.OvaIgracina0.GetComponent<CanvasRenderer>().GetAlpha());
        Assert.True(kraj.najboljiSkor.enabled);
    }

    /// <summary>
    /// Writes one row under keys built from its index, so row 3 gives 3Ime and 3Skor.
    /// </summary>
    static void Upisi(int red, string ime, float skor)
    {
        PlayerPrefs.SetString(red + "Ime", ime);
        PlayerPrefs.SetFloat(red + "Skor", skor);
    }

    [Fact]
    public void RezultatUSrediniTabeleOznacavaSvojRed()
    {
        // Three rows of 10 and one of 0.001 put Ana's result at index 3, pushing losiji to row 4;
        // row 3 is highlighted and row 4 is not.
        for (int i = 0; i < 3; i++)
        {
            Upisi(i, "bolji" + i, 10);
        }
        Upisi(3, "losiji", 0.001f);
        Trka("wait 4", "touch cilj", "type Ana", "click dalje");
        zaustaviVremeNaCilju kraj = Skripta<zaustaviVremeNaCilju>();
        Assert.Equal("Ana", kraj.basBasIme3.text);
        Assert.Equal("losiji", kraj.basBasIme4.text);
        Assert.Equal(1, kraj.OvaIgracina3.GetComponent<CanvasRenderer>().GetAlpha());
        Assert.Equal(0, kraj.OvaIgracina4.GetComponent<CanvasRenderer>().GetAlpha());
        Assert.False(kraj.tvojSkorNijeNaTabeli.enabled);
    }

    [Fact]
    public void PunaTabelaKazeDaRezultatNijeNaTabeli()
    {
        // With ten rows of 10 stored, Ana's result is saved under 10Ime, but row 9 still shows
        // bolji9 and the notice appears.
        for (int i = 0; i < 10; i++)
        {
            Upisi(i, "bolji" + i, 10);
        }
        Trka("wait 4", "touch cilj", "type Ana", "click dalje");
        zaustaviVremeNaCilju kraj = Skripta<zaustaviVremeNaCilju>();
        Assert.True(kraj.tvojSkorNijeNaTabeli.enabled);
        Assert.Equal("bolji9", kraj.basBasIme9.text);
        Assert.Equal("Ana", PlayerPrefs.GetString("10Ime"));
    }

    [Fact]
    public void NepoznataKomandaNeZaustavljaIgru()
    {
        Trka("wait 1");
        // Izvrsi returns a message instead of failing, and the race keeps running afterwards.
        Assert.StartsWith("Nepoznata komanda", scena.Izvrsi("skoci"));
        Assert.StartsWith("Ne moze", scena.Izvrsi("press Q"));
        Assert.StartsWith("Ne moze", scena.Izvrsi("click dugme1"));
        Assert.Contains("Твоје време", scena.Izvrsi("wait 1"));
    }
}
