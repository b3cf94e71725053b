/*
 * Moves this object between the target points at speed units per second, advancing on exact
 * arrival and wrapping after the last.
 */
using UnityEngine;

public class daSeKreceZvezdaLD : MonoBehaviour
{
    public int targetIndex = 0;
    public Vector3[] target = new Vector3[2];
    public float speed = 2.0f;

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target[targetIndex], Time.deltaTime * speed);
        if(transform.position == target[targetIndex])
        {
            targetIndex = (targetIndex + 1) % target.Length;
        }
    }
}
