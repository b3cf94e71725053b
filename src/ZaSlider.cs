using UnityEngine;
using UnityEngine.UI;

public class ZaSlider : MonoBehaviour
{
    public Slider slajder;
    public float vrSlidera;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Slider callback; the value controls global listener volume and is stored so other scenes can
    /// restore it.
    /// </summary>
    public void MenjamSliderValue()
    {
        AudioListener.volume = slajder.value;//jacina svih zvukova prati slajder
        //i u PlayerPrefs-u se uvek pamti na koliko je ovaj slajder
        PlayerPrefs.SetFloat("vrednostSlidera", slajder.value);
        
    }
}
