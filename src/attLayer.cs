/*
 * Removes any object tagged Car, Wood or Bullet that enters this trigger.
 */
using UnityEngine;

public class attLayer : MonoBehaviour
{
    public static bool liberarCamadas;






    void Start()
    {
        

    }

   
    private void Update()
    {
       
    } 

    
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Car") || col.gameObject.CompareTag("Wood") || col.gameObject.CompareTag("Bullet")){

            Destroy(col.gameObject);
        }

    }
}
