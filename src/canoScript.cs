using UnityEngine;

public class canoScript : MonoBehaviour
{
    public float cano_vel = 5;
    public float deadZone = -45;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position + (Vector3.left * cano_vel) * Time.deltaTime;
        // With the default speed of 5, a pipe spawned at x = 10 reaches -45 after 11 seconds and
        // is destroyed.
        if (transform.position.x < deadZone)
        {
            Destroy(gameObject);
        }
    }
}
