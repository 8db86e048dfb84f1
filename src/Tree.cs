/*
 * Gives each tree a random Z rotation when it is created.
 */
using UnityEngine;

public class Tree : MonoBehaviour
{
    private void Awake()
    {
        transform.Rotate(0, 0, Random.Range(0f,360f));
    }
}
