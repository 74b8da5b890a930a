/*
 * Scrolls the river texture left over time and has the camera follow the sapo vertically, held
 * between 0 and 22.2.
 */
using UnityEngine;

public class moveRiver : MonoBehaviour
{   
    [SerializeField]
    Renderer river;
     [SerializeField]
     GameObject sapo;
     
     [SerializeField]
     Camera mainCamera;
    
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        // The offset depends on total time, moving 0.07 per second.
        river.material.mainTextureOffset = new Vector2(-0.07f * Time.time, 0);

        if (sapo.transform.position.y >= 0)
        {
            mainCamera.transform.position = new Vector3(0, sapo.transform.position.y, -10);
        }

        if (sapo.transform.position.y < 0)
        {
            mainCamera.transform.position = new Vector3(0, 0, -10);
        }

        // This check runs last, so it overrides the follow case: a sapo at y 25 gives a camera y
        // of 22.2.
        if (sapo.transform.position.y >= 22.2f)
        {
            mainCamera.transform.position = new Vector3(0, 22.2f, -10);
        }

    }

   
}
