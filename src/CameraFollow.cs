using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform whatFollow;
    // Update is called once per frame
    void Update()
    {
        // Offset keeps the camera at z = -5, behind the 2D plane, and one unit above the target.
        transform.position = whatFollow.transform.position + new Vector3(0, 1, -5);
    }
}
