using UnityEngine;

public class CoinScript : MonoBehaviour
{
	public int score;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

	void OnTriggerEnter2D(Collider2D other)
	{
		// Any trigger contact removes the coin; score is never added here.
		Destroy (gameObject);
	}
}
