using UnityEngine;

public class CollidableItem : MonoBehaviour
{
	/// <summary>
	/// PlayerController compares this with "left-right", "left-top", "top-right" and "full".
	/// </summary>
	public string name;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
