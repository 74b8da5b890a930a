using UnityEngine;

public class moveWood : MonoBehaviour
{
    [SerializeField]
    float speed;
    public static bool DesativaMar;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // WoodSpeed is shared and re-rolled on every spawn, so all logs already on screen change
        // speed together.
        gameObject.transform.Translate(new Vector3(spawnWood.WoodSpeed * speed * Time.deltaTime, 0, 0));
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Sapo"))
        {
            // Static, so with overlapping logs leaving one clears it even while the frog still
            // stands on another.
            DesativaMar = true;
            
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Sapo"))
        {
            DesativaMar = false;
            
        }
    }

}
