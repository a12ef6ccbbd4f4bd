using UnityEngine;


/// <summary>
/// Menu background spawner: it spawns when the player touches its 2D trigger and caps the number of
/// "BlockMenu" objects.
/// </summary>
public class spawmmenu : MonoBehaviour
{
    public GameObject[] Prefabs;
    public GameObject[] block;

    void FixedUpdate()
    {
        // This searches the whole scene every physics step. Once there are 10 or more, the lowest,
        // which spawned first, is destroyed per step; FindGameObjectsWithTag keeps no spawn order.
        block = GameObject.FindGameObjectsWithTag("BlockMenu");
        System.Array.Sort(block, (a, b) => a.transform.position.y.CompareTo(b.transform.position.y));
        if (block.Length >= 10)
        {
            Destroy(block[0]);
        }
    }

    private void Generation(Vector3 centre, float radius)
    {
        int prefabIndex = Random.Range(0, Prefabs.Length);
        // A 2D block already at the spot stops another prefab being spawned.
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
            // Spawns 13 units above this object, at x = 0.
            Generation(new Vector3(0, transform.position.y + 13, 0), 1);

        }
    }
}
