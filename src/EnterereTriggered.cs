/*
 * When an object tagged Sapo enters this trigger while moveWood.DesativaMar is false, waits half a
 * second, then sets sapoenter to true and prints it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnterereTriggered : MonoBehaviour
{
    
    public bool sapoenter;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Sapo"))
        {
           StartCoroutine(startcounter());
        }

       


    }

    IEnumerator startcounter()
    {
        // The flag is read once, before the wait, and nothing here sets sapoenter back to false.
        if (moveWood.DesativaMar == false)
        {
            yield return new WaitForSeconds(0.5f);
            sapoenter = true;
            print(sapoenter);
        }

    }

}
