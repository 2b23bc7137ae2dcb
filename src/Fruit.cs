/*
 * Gives each spawned fruit one impulse along its own up axis, so the spawn point's rotation sets
 * the launch direction.
 */
using UnityEngine;

public class Fruit : MonoBehaviour
{
    public GameObject fruitSlicedPrefab;
    private Rigidbody2D rb;
    public float startForce = 15f;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.AddForce(transform.up * startForce, ForceMode2D.Impulse);
    }
}
