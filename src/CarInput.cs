/*
 * Each frame, reads the horizontal and vertical input axes and hands them as one vector to this
 * object's CarController.
 */
using UnityEngine;

public class CarInput : MonoBehaviour
{

    private CarController carController;

    private void Awake()
    {
        carController = GetComponent<CarController>();
    }
    // Update is called once per frame
    void Update()
    {
        Vector2 inputVector = Vector2.zero;

        inputVector.x = Input.GetAxis("Horizontal");
        inputVector.y = Input.GetAxis("Vertical");
        

        carController.SetInputVector(inputVector);
    }
}
