/*
 * Stores this object and its position in statics during Start, so spawnCar.InstanceCar can read
 * the spawn position.
 */
using UnityEngine;

public class point : MonoBehaviour
{
    public static GameObject spawnPoint;
    [SerializeField]
    Transform spawnPointEncaps;
    public static Vector3 positionsOFSpawn;
  
    void Start()
    {
        spawnPoint = gameObject;

       
        // This is set in Start, so readers that run earlier see a zero vector.
        positionsOFSpawn = spawnPoint.transform.position;
       GetPos();
    }

    void Update()
    {
       
    }

    private void Awake()
    {
        
    }

    static void GetPos()
    {
       
   
    }



}
