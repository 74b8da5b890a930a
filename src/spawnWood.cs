/*
 * Spawns wood prefabs A, B and C at three positions on separate timers. It also sets the static
 * WoodSpeed, which moveWood multiplies into each log's movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawnWood : MonoBehaviour
{
   



    [SerializeField]
    GameObject A, B, C;
    [SerializeField]
    Transform Primeiro, Segundo, Terceiro;
    int rep = 1;
    int Wait;
   public static int WoodSpeed;
    float timer;


    // Start is called before the first frame update
    void Start()
    {
        // The intervals are 1.2, 2 and 1.7 seconds. rep stays at 1, so each loop repeats
        // indefinitely.
        StartCoroutine(spawnTimerWood(1.2f,A, Primeiro));
        StartCoroutine(spawnTimerWood(2f,B, Segundo));
        StartCoroutine(spawnTimerWood(1.7f,C, Terceiro));
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }

    IEnumerator spawnTimerWood(float interval, GameObject wood, Transform spawnPosition)
    {
        while (rep < 2)
        {
            yield return new WaitForSeconds(interval);
            Wait = Random.Range(1, 4);
            // Range(6, 9) gives 6, 7 or 8. Because the value is static, each spawn also changes
            // the speed of logs already moving.
            WoodSpeed = Random.Range(6, 9);
            Instantiate(wood, spawnPosition.position, Quaternion.identity);
        }
    }
}
