/*
 * Spawns a random car prefab at every spawn point on a repeating timer. Update chooses the timer's
 * interval each frame from moveCar.enumerador, which is shared by all cars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawnCar : MonoBehaviour
{
    
    public GameObject Car;
    [SerializeField]
    GameObject[] listCar = new GameObject[4];
    public Transform[] carsSpawns = new Transform[2];

    int number = 1;

    Vector3 metodopos;
public static bool estalayer2;
int sortnumber;
int sortTimer;
int conferNumber;

float spawnInterval;
public static bool liberaLayer;



  
    void Start()
    {
       // StartCoroutine runs the loop up to its first yield at once, so the first wait reads
       // spawnInterval before the next line sets it.
       StartCoroutine("TimerSpawnCar");
       spawnInterval = 2;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Values 1 to 4 give intervals of 1.5, 1.7, 2.5 and 2 seconds, and any other value gives
        // 2.
        switch (moveCar.enumerador)
        {   
            case 1:
                spawnInterval = 1.5f;
                break;
            case 2:
                spawnInterval = 1.7f;
                break;

             case 3:
                spawnInterval = 2.5f;
                break;

            case 4:
                spawnInterval = 2f;
                break;

            default:
            spawnInterval = 2f;
            break;

        }
    }

    IEnumerator TimerSpawnCar()
    {
        // number stays at 1, so the loop runs for the life of the object.
        while (number < 2)
        {
            // The interval is read each time a wait starts, so a change applies to the next wait.
            yield return new WaitForSeconds(spawnInterval);
            for (int i = 0; i < carsSpawns.Length; i++)
            {
                // With int arguments, Range excludes 4, so it picks indexes 0 to 3 and listCar
                // must hold four prefabs.
                sortnumber = Random.Range(0, 4);
                Instantiate(listCar[sortnumber], carsSpawns[i].position, Quaternion.identity);
            }
        }

    }

    public void InstanceCar()
    {
        for (int i = 0; i < carsSpawns.Length; i++)
        {
            // This puts every spawn point at the same position.
            carsSpawns[i].position = point.positionsOFSpawn;
        }
    }
    public class Carro : MonoBehaviour
    {
        public int number;
    }
}
