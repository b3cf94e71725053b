using System.Collections;
using UnityEngine;

/// <summary>
/// Rides the player up the track after the start countdown and sideways with A/D or the arrows.
/// The other scripts slow, stop and steer it through the factors and flags kept here, and start
/// its coroutines by name.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    public novipokusajkreniza tajmer;
    public float najvecaBrzina = 5f; // brzina uz stazu posle odbrojavanja
    public float brzinaLevoDesno = 4f;
    /// <summary>
    /// The speed up the track: 0 during the countdown, the top speed after it, 0 again at the
    /// finish.
    /// </summary>
    public float brojacZaBrzinu;
    // Walls set kL, kD and kG to 0; questions set daBudeNula and daBudeNulaLevoDesno; the brake
    // sets zakoci.
    public float kL = 1, kD = 1, kG = 1;
    public float daBudeNula = 1, daBudeNulaLevoDesno = 1;
    public float zakoci = 1;

    public bool neMozeNaOdbrojavanju = true;
    public bool neMozeLDnastartu;
    public bool neMozeMeni = true;
    public bool nemaViseEsc;
    public bool plusDesetSekundi = true;
    public int kaznaBaki;
    public bool daPocrveni;
    public bool zaUbrzanjeNakonZastv = true;

    public bool pocniUsporavanje;
    public int brojacZaUsporavanje;
    public bool neMozeUsporDokKlizim;
    public bool brojanjePocinje;
    public int brojacZaLD;
    public bool klizimBool, klizimBoolD;
    public bool nakonCollajda;
    public bool broji5;
    public int incest;
    public bool laganoUbrzanjeBool;
    public int laganoUbrzanjeBrojac;

    public int brojZvezdica;
    public int brojTacnihOdgovora;
    public bool daSePovecaZvezdicaGore;
    public bool zabranaZukaDokUsporavam;
    public bool zaKlizimDaSeCujeKrozZastavicu;

    void Start()
    {
        tajmer = FindObjectOfType<novipokusajkreniza>();
    }

    void Update()
    {
        // At go the player takes off at top speed, once; nothing raises the speed after that.
        if (neMozeNaOdbrojavanju && tajmer.timeLeft <= 0)
        {
            neMozeNaOdbrojavanju = false;
            neMozeLDnastartu = true;
            brojacZaBrzinu = najvecaBrzina;
        }
        transform.Translate(new Vector3(0, brojacZaBrzinu * kG * daBudeNula * zakoci * Time.deltaTime));

        if (neMozeNaOdbrojavanju)
        {
            return;
        }
        // A slide keeps going its way after the key is released.
        float levoDesno = 0;
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) || klizimBool)
        {
            levoDesno -= kL;
        }
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) || klizimBoolD)
        {
            levoDesno += kD;
        }
        transform.Translate(new Vector3(levoDesno * brzinaLevoDesno * daBudeNulaLevoDesno * Time.deltaTime, 0));
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        nakonCollajda = true;
    }

    void OnCollisionExit2D(Collision2D col)
    {
        nakonCollajda = false;
    }

    /// <summary>
    /// Counts the seconds of braking; DodatakZaMovement ends the brake at 3.
    /// </summary>
    IEnumerator usporavanje()
    {
        while (pocniUsporavanje)
        {
            yield return new WaitForSeconds(1);
            if (pocniUsporavanje)
            {
                brojacZaUsporavanje++;
            }
        }
    }

    /// <summary>
    /// Counts half seconds of a steering hold; a hold counted at 2 becomes a slide.
    /// </summary>
    IEnumerator brojanjeTokomDrzanjaLD()
    {
        while (brojanjePocinje)
        {
            yield return new WaitForSeconds(0.5f);
            brojacZaLD++;
        }
    }

    IEnumerator klizimLevo()
    {
        neMozeUsporDokKlizim = true;
        yield return new WaitForSeconds(0.5f);
        klizimBool = false;
        neMozeUsporDokKlizim = false;
    }

    IEnumerator klizimDesno()
    {
        neMozeUsporDokKlizim = true;
        yield return new WaitForSeconds(0.5f);
        klizimBoolD = false;
        neMozeUsporDokKlizim = false;
    }

    /// <summary>
    /// The flag question's seconds: imageNestani beeps at 7 to 10, calls time up at 11 and resets
    /// at 12.
    /// </summary>
    IEnumerator Tajmer5s()
    {
        while (broji5)
        {
            yield return new WaitForSeconds(1);
            incest++;
        }
    }

    /// <summary>
    /// Brings the speed back gradually after a flag: both factors reach 1 at 10 ticks, where
    /// imageNestani stops it.
    /// </summary>
    IEnumerator LaganoKruziram()
    {
        while (laganoUbrzanjeBool)
        {
            yield return new WaitForSeconds(0.2f);
            laganoUbrzanjeBrojac++;
            daBudeNula = daBudeNulaLevoDesno = laganoUbrzanjeBrojac / 10f;
        }
    }
}
