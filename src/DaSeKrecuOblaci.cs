/*
 * Moves this object between the target points, heading for the next one after exact arrival and
 * wrapping back to the first. Speed is overwritten after each step: 8 when targetIndex is 2,
 * otherwise 0.04.
 */
using UnityEngine;

public class DaSeKrecuOblaci : MonoBehaviour
{
    public int targetIndex = 0;
    public Vector3[] target = new Vector3[2];
    public float speed = 0.5f;
    public float spdManje = 0.5f;
    public float spdVise = 4;
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target[targetIndex], Time.deltaTime * speed);
        if (transform.position == target[targetIndex])
        {
            targetIndex = (targetIndex + 1) % target.Length;
        }
        if (targetIndex == 2)
        {
            speed = 8;
        }
        else
        {
            speed = 0.04f;
        }
    } 
}
