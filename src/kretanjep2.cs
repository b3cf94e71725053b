/*
 * Moves the object sideways by the Horizontal axis times speed per second, never vertically.
 */
using UnityEngine;

public class kretanjep2 : MonoBehaviour
{

    public float speed = 7.0f; // odredjuje brzinu igraca
    void Update()
    {
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0);

        transform.position += move * speed * Time.deltaTime;
    }
}
