using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Restores the stored slider value at scene start so every slider matches the last choice.
/// </summary>
public class ZaSliderPlayerPrefs : MonoBehaviour
{
    public Slider slajder;
    public float vrednostSlideraStart;

    // Start is called before the first frame update
    void Start()
    {
        
        if (PlayerPrefs.HasKey("vrednostSlidera")) //ako postoji u PlayerPrefs-u vrednostSlidera, da se na pocetku scene svakoj vraca ta vrednost
        {
            //ovde vrednostSlideraStart znaci vrednost pocetna koja se pamti, da bi se svaki sledeci slajder postavio na pocetku scene na tu vrednost
            vrednostSlideraStart = PlayerPrefs.GetFloat("vrednostSlidera");
            // Setting the value here may fire the slider's change callback, which would also
            // reapply the volume.
            slajder.value = vrednostSlideraStart;
             
        }
        else
        {
            // No stored value yet, so the slider falls back to half volume; nothing is written to
            // PlayerPrefs until the slider changes.
            slajder.value = 0.5f;
        }
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
