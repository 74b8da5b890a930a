/*
 * Lets any script request a death through static Morte. The next Update moves sapo to pos.
 */
using UnityEngine;

public class morteMetod : MonoBehaviour
{
    [SerializeField]
    Transform pos;
    [SerializeField]
    GameObject sapo;

    public static bool acontecer;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(acontecer == true)
        {
            sapo.transform.position = pos.position;
            // Clearing the flag here makes several calls in one frame cause one reset.
            acontecer = false;
           
        }
    }

    public static void Morte()
    {
        acontecer = true;
    }
}
