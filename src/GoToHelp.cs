/*
 * Loads the scene named HelpScene whenever changescene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoToHelp : MonoBehaviour
{
    public void changescene()
    {
        SceneManager.LoadScene("HelpScene");
    }
}
