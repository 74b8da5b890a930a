using UnityEngine;

public class wheelRot : MonoBehaviour
{

    // Start is called before the first frame update
   static void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins the wheel clockwise at 150 degrees per second.
        gameObject.transform.Rotate(new Vector3(0,0,-150 * Time.deltaTime));

    }
}
