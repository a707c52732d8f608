using UnityEngine;

public class bird_script : MonoBehaviour
{
    public logicScript logic;
    public Rigidbody2D bird_rb2d;
    public float flapStr;
    public bool vivo = true;
    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<logicScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && vivo == true)
        {
            // Setting velocity outright instead of adding force makes every flap equal, whatever
            // the bird was doing before.
            bird_rb2d.velocity = Vector2.up * flapStr;
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Input is ignored once this is false, so further flaps stop after the first collision of
        // a run.
        vivo = false;
        logic.finish();
    }
}
