/*
 * Moves a car sideways at CarSpeed units per second and calls morteMetod.Morte when it touches an
 * object tagged Sapo.
 */
using UnityEngine;

public class moveCar : MonoBehaviour
{
    [SerializeField]
    int CarSpeed;
    public static int enumerador;
    [SerializeField]
    int helpEnumerador;
    public static Renderer carros;
    public static GameObject destroycar;
    float contador = 5f;




    void Start()
    {
        // These statics are shared by all cars, so the last Start wins. spawnCar reads enumerador
        // to choose its interval.
        enumerador = helpEnumerador;
        carros = gameObject.GetComponent<Renderer>();
        destroycar = gameObject;

    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Translate(new Vector3(CarSpeed * Time.deltaTime, 0, 0));
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.CompareTag("Sapo"))
        {
            print("Sapo Morto");
            morteMetod.Morte();
            
        }
    }




}
