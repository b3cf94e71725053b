using System.Collections;
using System.Collections.Generic;//Are used in almost every script file
using UnityEngine;//Are used in almost every script file
using UnityEngine.UI;//Adds functionality of unitys UI

using System.IO;//Adds functionality to be able to read an write files
using System;

using Random = UnityEngine.Random;

/// <summary>
/// A collectible star that counts itself on the first touch, stops moving and makes the small
/// on-screen star pop.
/// </summary>
public class ZvezdaNestani : MonoBehaviour
{
    public GameObject zvezda;//Reference to the GameObject - star we use in the 3D world

    public Collider2D col;//Reference to the GameObjects components - collider

    public Animator anim;//Reference to the GameObjects components - animator

    public Animator malaZvezdica;//Reference to the small star on screen for collecting - animator

    public PlayerMovement igracina;//Reference to scrpt PlayerMovement

    public PlayerAnimation doticnaIgracina;//Reference to a script called playeranimation

    public AudioSource zvuk;//Reference to the star picked up sound

    public daSeKreceZvezdaLD nesto;//Reference to the script daSeKreceZvezdaLD

    public float brojac;//Used to count the time

    public bool neMozeTrigger;//Boolean used to initiate or not the trigger for collecting the stars

    public bool brojilo = true;//Boolean on initiate to start the count

    public bool zaTrigger = true;//Boolean used to start the trigger for collecting the stars
    void Start()
    {//Method named Start called when the script instance is being loaded - only happens once during the games runtime
        zvuk = GetComponent<AudioSource>();//Assigns reference to the component AudioSource that is attached to this object
    }
    void Update()
    {//Update method called on every frame
        //Adds functionality so that when more stars are picked - they pass one by one above the 3D object - with their animation
        if (igracina.daSePovecaZvezdicaGore && brojac == 0)
        {
            brojilo = true;
            // Only a star that is not counting yet starts the counting coroutine, so the flag
            // staying set on the next frames does not push brojac on.
            StartCoroutine("brojanjeZaZvezdicuGore");
        }
        // With the counter going up by 1 every half second, the pop lasts only while brojac is 1,
        // which is about half a second of real time.
        if(brojac > 0 && brojac < 2)
        {
            malaZvezdica.SetBool("zvezdicaDaSePoveca", true);
            malaZvezdica.SetBool("zvezdicaDaSeSmanji", true);
        }
        else
        {
            // When brojac is 0 or 2 and above this resets everything, including the shared flag on
            // PlayerMovement, which ends the pop for every star.
            brojilo = false;
            StopCoroutine("brojanjeZaZvezdicuGore");
            brojac = 0;
            malaZvezdica.SetBool("zvezdicaDaSePoveca", false);
            malaZvezdica.SetBool("zvezdicaDaSeSmanji", true);
            igracina.daSePovecaZvezdicaGore = false;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {//Method that applies a physical event for picking up the star
        if (zaTrigger)
        {
            zvuk.Play();//When the star is being tauched the sound needs to be played
            anim.SetBool("zvezdaCuknuta", true);//Its animation is set to picked up
            nesto.speed = 0f;//The speed in the script daSeKreceZvezdaLD is set to 0
            // Keeps the count at 35 or below so it matches the " / 35" shown in the score table.
            if (igracina.brojZvezdica < 35)
            {
                igracina.brojZvezdica++;//A variable in another script is being incremented - counting stars
            }
            igracina.daSePovecaZvezdicaGore = true;
            // Only the first trigger ever counts, because zaTrigger is never set back to true.
            zaTrigger = false;//Boolean set to false so the method cannot be called multiple times
        }
    }

    IEnumerator brojanjeZaZvezdicuGore()
    {//Method used to count
        if (brojilo)
        {//As long as this boolean is true - count forward
            brojac++;
            // Real time is used so the pop still times out while Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(0.5f);//Wait for .5 seconds
            // The coroutine starts itself again rather than looping, and it stops once brojilo is
            // false or the string based StopCoroutine call ends it.
            StartCoroutine("brojanjeZaZvezdicuGore");
        }
    }
}
