using UnityEngine;

public class CarController : MonoBehaviour
{
    public float speed = 5;
    public float turnSpeed = 180;
    private Vector2 inputVector;

    public void SetInputVector(Vector2 inputVector)
    {
        this.inputVector = inputVector;
    }

    // Update is called once per frame
    void Update()
    {
        // Positive x turns clockwise.
        transform.Rotate(0, 0, -inputVector.x * turnSpeed * Time.deltaTime);
        transform.position += transform.right * (inputVector.y * speed * Time.deltaTime);
    }
}
