/*
 * Handles 2D contacts: hitting a Tree-tagged object replaces it with a trunk prefab, while
 * touching a Human-tagged trigger removes it, leaves a blood splash and switches every listed
 * trail on for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Destruction : MonoBehaviour
{

    public List<GameObject> bloodTrailList = new List<GameObject>();
    public GameObject TreeTrunk;
    public GameObject BloodSplash;
    public bool isBleeding;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("Collided");
        if (collision.gameObject.tag == "Tree")
        {
            Instantiate(TreeTrunk, collision.transform.position, collision.transform.rotation);
            Destroy(collision.gameObject);
        }

        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Human")
        {
            Destroy(collision.gameObject);
            // Destroy takes effect at frame end, so the removed human's transform still places the
            // splash.
            Instantiate(BloodSplash, collision.transform.position, collision.transform.rotation);
            // The flag keeps hits during the window from starting a second coroutine or extending
            // it.
            if (!isBleeding) {
                StartCoroutine(useBlood());
            }
        }
    }

    IEnumerator useBlood()
    {
        isBleeding = true;
        foreach (GameObject bloodTrail in bloodTrailList)
        {
            bloodTrail.GetComponent<TrailRenderer>().emitting = true;
        }
        yield return new WaitForSeconds(2f);
        foreach (GameObject bloodTrail in bloodTrailList)
        {
            bloodTrail.GetComponent<TrailRenderer>().emitting = false;
        }
        isBleeding = false;
    }
}
