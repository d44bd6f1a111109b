/*
 * Counts targetTime down each frame and calls timerEnded on every frame once it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SimpleTimer : MonoBehaviour
{
	public float targetTime = 60.0f;

	void Update()
	{
		targetTime -= Time.deltaTime;

		if (targetTime <= 0.0f)
		{
			timerEnded();
		}
	}

	void timerEnded()
	{
	}
}
