using UnityEngine;

public class moveBullet : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fixed speed of 25 units per second along the bullet's local x axis.
        gameObject.transform.Translate(new Vector3(25 * Time.deltaTime, 0, 0));
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Sapo")){
            
            morteMetod.Morte();

        }
    }
}
