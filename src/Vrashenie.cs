/*
 * Spins this object 2 degrees about its local y axis on each physics step.
 */
using UnityEngine;

public class Vrashenie : MonoBehaviour {
    void FixedUpdate () {
        transform.Rotate(0, 2, 0);
    }
}
