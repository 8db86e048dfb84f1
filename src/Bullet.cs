using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Explode());
    }

    IEnumerator Explode()
    {
        // The shell exists for exactly three seconds from Start, whether or not it hits anything.
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }
}
