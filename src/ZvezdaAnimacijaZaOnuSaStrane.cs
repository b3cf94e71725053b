using System.Collections.Generic;//Are used in almost every script file
using UnityEngine;//Are used in almost every script file
using UnityEngine.UI;//Adds functionality of unitys UI

using System.IO;//Adds functionality to be able to read an write files

public class ZvezdaAnimacijaZaOnuSaStrane : MonoBehaviour
{
    public Animator zvezda;//Reference to the Animator attached to the GameObject
    void Start()
    {//Method Start is called when the script instance is being loaded - happens only once
        zvezda = GetComponent<Animator>();//Assigns the refernce to the Animator attached to the object
    }

    void Update()
    {//Method Update is called every frame
        // Setting the speed every frame holds this side star at 0.4 times normal speed even if
        // something else changes it.
        zvezda.speed = 0.4f;//Time animates at 1.0 - so this allows it to be slower to animate
    }
}
