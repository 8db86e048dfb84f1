using UnityEngine;

public class Player : MonoBehaviour
{

    public GameObject TankHead;
    public GameObject bulletPrefab;
    public GameObject shootPoint;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //mouse position in screen space
        Vector3 mousePosition = Input.mousePosition;

        mousePosition.z = 5.23f;

        //to get screen point
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(TankHead.transform.position);

        // Subtracting the turret's screen position gives the aim vector in pixels; the z value set
        // above is not used by Atan2.
        mousePosition.x = mousePosition.x - screenPoint.x;
        mousePosition.y = mousePosition.y - screenPoint.y;

        float rotation = Mathf.Atan2(mousePosition.y, mousePosition.x) * Mathf.Rad2Deg;

        TankHead.transform.rotation = Quaternion.Euler(new Vector3(0, 0, rotation));

        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            var newBullet = Instantiate(bulletPrefab, shootPoint.transform.position, shootPoint.transform.rotation);
            // Fires along the turret's right axis, which the rotation above points at the mouse,
            // with an impulse of 15.
            newBullet.GetComponent<Rigidbody2D>().AddForce(shootPoint.transform.right * 15, ForceMode2D.Impulse);
        }
    }
}
