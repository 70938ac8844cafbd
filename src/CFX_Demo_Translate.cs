/*
 * On start, sets a random local rotation masked per axis by rotation, then moves the object along
 * axis in its own local space each frame at speed units per second.
 */
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
    public float speed = 30;
    public Vector3 rotation = Vector3.forward;
    public Vector3 axis = Vector3.forward;

    public bool gravity = false;

    Vector3 dir;
    void Start()
    {
        dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
        // Scale multiplies component by component, so the default forward vector keeps only the
        // random z angle and zeroes x and y.
        dir.Scale(rotation);
        transform.localEulerAngles = dir;
    }

    void Update()
    {
        transform.Translate(axis * speed * Time.deltaTime, Space.Self);
    }
}
