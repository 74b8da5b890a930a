using UnityEngine;
using UnityEngine.SceneManagement;

public class controller : MonoBehaviour
{
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
          // Application.Quit has no effect inside the editor; only a built player closes.
          if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        
    }
    }
}
