using UnityEngine;

/// <summary>
/// Empty component; attaching it has no effect on the object.
/// </summary>
public class Oscillate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		
    }
}
