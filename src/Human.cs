using UnityEngine;

public class Human : MonoBehaviour
{

    public GameObject PlayerTank;
    // Update is called once per frame
    void Update()
    {
        Vector2 direction = (PlayerTank.transform.position - transform.position).normalized;

        //to find angle by using direction in vector 3
        float rotationZ = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

        // Adds 90 degrees so the sprite's up axis, not its right axis, points at the tank.
        float offset = 90;

        //change to quaternion
        transform.rotation = Quaternion.Euler(Vector3.forward * (rotationZ + offset));
    }
}
