/*
 * Each physics step moves this object toward player by at most speed times deltaTime, stopping
 * exactly on the player's position without overshooting.
 */
using UnityEngine;

public class move2 : MonoBehaviour
{
    public Transform player;
    public float speed;
    private void FixedUpdate()
    {
        transform.position = Vector3.MoveTowards(transform.position, player.position, Time.deltaTime * speed);
    }
}
