/*
 * Calls morteMetod.Morte when an object tagged Sapo enters this trigger, sending the sapo back to
 * pos.
 */
using UnityEngine;

public class riverTigger : MonoBehaviour
{
   
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Sapo")){

            morteMetod.Morte();

        }

        
        
    }


}
