/*
 * Spawns the cano prefab once at start, then whenever the frame-time timer reaches spwRate, each
 * at this object's x and a random y within margemcano of it.
 */
using UnityEngine;

public class canoSpwScript : MonoBehaviour
{
    public GameObject cano;
    public double spwRate = 2.5;
    private float timer = 0;

    public float margemcano = 8;
    // Start is called before the first frame update
    void Start()
    {
        spwPoint();
    }

    // Update is called once per frame
    void Update()
    {
        if (timer >= spwRate)
        {
            spwPoint();
            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }
    }
    void spwPoint()
    {
        // With this object at y = 0 and margemcano 8, the spawn height is drawn from -8 to 8.
        float bottom_margem = transform.position.y - margemcano;
        float top_margem = transform.position.y + margemcano;

        Instantiate(cano, new Vector3(transform.position.x, Random.Range(bottom_margem, top_margem), 0), transform.rotation);
    }
}
