/*
 * Menu for picking the Rolling, Runner or Maze mode: each button spawns the click object, removes
 * it after half a second, shows the loading panel and loads that mode's scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectGameModeManager : MonoBehaviour
{
    public GameObject ButtonClick;

    public GameObject LoadingPanel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //ROLLING
    public void ROLLING()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        // LoadScene finishes on the next frame, so the panel can still be drawn before the switch.
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("RollingSelectLevel");
        
    }

    //RUNNER
    public void RUNNER()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("RunnerGamePlay");

    }


    //MAZE
    public void MAZE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene("MazeGamePlay");
    }
}
