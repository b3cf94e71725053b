using System.Collections;
using UnityEngine;

/// <summary>
/// The start countdown: timeLeft goes 3, 2, 1, 0 (go) and on past -1, once a scaled second.
/// </summary>
public class novipokusajkreniza : MonoBehaviour
{
    public int timeLeft = 3;

    void Start()
    {
        StartCoroutine("LoseTime");
    }

    IEnumerator LoseTime()
    {
        // Stops one second after -1, the value at which krenislikascript hides the go picture.
        while (timeLeft > -2)
        {
            yield return new WaitForSeconds(1f);
            timeLeft--;
        }
    }
}
