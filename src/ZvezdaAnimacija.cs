using System.Collections.Generic;//Are used in almost every script file
using UnityEngine;//Are used in almost every script file
using UnityEngine.UI;//Adds functionality of unitys UI

using System.IO;//Adds functionality to be able to read an write files
using System;
using Random = UnityEngine.Random;

/// <summary>
/// Starts the timer star animation once the shared countdown in novipokusajkreniza is above -4.
/// </summary>
public class ZvezdaAnimacija : MonoBehaviour
{
    public Animator zvezda;//Reference to the Animator attached to the object

    public int vremeOstalo;//Variable used to store time

    public novipokusajkreniza tajmer;//Reference to created script file called novipokusajkreniza

    void Start()
    {//Method named Start is called when the script instance is being loaded - only happens once during the games runtime

        zvezda = GetComponent<Animator>();//Assigns the reference to the Animator attached to this object

        // Takes the first novipokusajkreniza found in the scene, so one timer is expected per
        // scene.
        tajmer = FindObjectOfType<novipokusajkreniza>();//Assigns the reference to the script novipokusajkreniza

    }

    void Update()
    {//Method Update is called on every framew

        vremeOstalo = tajmer.timeLeft;
        //Sets the variable vremeOstalo - time left to the variable timeLeft from the script novipokusajkreniza

        if(vremeOstalo > -4)
        {//While vremeOstalo - time left is greater than -4
            // The flag is only ever set to true here and is never cleared, so once the animation
            // starts it stays on.
            zvezda.SetBool("pocni", true);//Bool pocni - meaning start is set to true and the star in the timer starts animating
        }
    }
}
