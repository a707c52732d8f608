using UnityEngine;

public class middleScript : MonoBehaviour
{
    public logicScript logic;
    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<logicScript>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only objects on layer 3 score, so other colliders passing through the gap add nothing.
        if (collision.gameObject.layer == 3)
        {
            logic.addScore(1);
        }
    }
}
