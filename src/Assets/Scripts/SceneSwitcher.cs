using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene names must match scenes added to the build settings.
/// </summary>
public class SceneSwitcher : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    public void GotoMainScene()
    {
        SceneManager.LoadScene("game");
    }

    public void GotoMenuScene()
    {
        SceneManager.LoadScene("title");
    }

    public void GotoSecondScene()
    {
       SceneManager.LoadScene("second");
    }


    // Update is called once per frame
    void Update()
    {

    }
}
