/*
 * Spawns prefabs A, B and C at three fixed positions, each on its own repeating timer started from
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class createBullets : MonoBehaviour
{
    [SerializeField]
    GameObject A, B, C;
    [SerializeField]
    Transform Primeiro, Segundo, Terceiro;
    int manter = 1;



    void Start()
    {
        // The timers are 1.5, 2.5 and 3 seconds, so the three positions spawn out of step.
        StartCoroutine(BulletTimer(1.5f,A, Primeiro));
        StartCoroutine(BulletTimer(2.5f,B, Segundo));
         StartCoroutine(BulletTimer(3f,C, Terceiro));
       

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator BulletTimer(float timer, GameObject tipodeobjeto, Transform posicionamento)
    {
        // Nothing changes manter, so each loop runs for the life of this object. With a 1.5 second
        // timer, copies appear at 1.5, 3 and 4.5 seconds, and so on.
        while (manter > 0)
        {
            yield return new WaitForSeconds(timer);
           
            Instantiate(tipodeobjeto, posicionamento.position, Quaternion.identity);
            
        }
    }
}
