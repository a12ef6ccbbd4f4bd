using UnityEngine;

/// <summary>
/// In-game map spawner. It keeps at most 8 "Block" objects and clears them all on a restart flag.
/// </summary>
public class SpawnMap : MonoBehaviour
{
    public GameObject[] Prefabs;    
    public GameObject[] block;
    private score sc;

    void FixedUpdate()
    {
        block = GameObject.FindGameObjectsWithTag("Block");
        // The lowest block spawned first; FindGameObjectsWithTag keeps no spawn order.
        System.Array.Sort(block, (a, b) => a.transform.position.y.CompareTo(b.transform.position.y));
        if (block.Length >= 8)
        {
        Destroy(block[0]);
        }


        // Every block in the list is destroyed each step while both prefs are 1. This component
        // never resets those flags.
        if (PlayerPrefs.GetInt("ContinueRestartGame") == 1 && PlayerPrefs.GetInt("B") == 1)
        {
            for (int i = 0; i < block.Length; i++)
            {
            Destroy(block[i]);
            }
        }


    }

    private void Generation(Vector3 centre, float radius)
    {
        int prefabIndex = Random.Range(0, Prefabs.Length);
        Collider2D[] colliders = Physics2D.OverlapCircleAll(centre, radius);
        if (colliders.Length == 0)
        {
            Instantiate(Prefabs[prefabIndex], centre, Quaternion.identity);
        }
    }

        void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            // Spawns 41 units above this trigger, at x = 1 and z = 1. The 1-unit OverlapCircleAll
            // check skips the spawn if any 2D collider is there.
            Generation(new Vector3(1, transform.position.y + 41, 1), 1);

        }
    }
}
