/*
 * Shows a whole-second countdown in a text field. At zero it reveals OhNo and pauses the game with
 * timeScale, which Start sets back to 1 when the scene loads again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{

	public Text timer;
	public float seconds = 20;

	public GameObject OhNo;


	void Start ()
	{
		Time.timeScale = 1;
	}

	void Update ()
	{

		if (seconds > 0) {
			seconds -= Time.deltaTime;
			Debug.Log(((int)seconds));
			timer.text = ((int)seconds) + " s";

		}
		else
    {
			OhNo.SetActive(true);
			Time.timeScale = 0;
    }



	}

  public void RestartGame()
	{
		SceneManager.LoadScene ("game", LoadSceneMode.Single);
	}
}
