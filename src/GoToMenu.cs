/*
 * Loads the scene named Menu whenever changescene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoToMenu : MonoBehaviour
{
    public void changescene()
    {
        SceneManager.LoadScene("Menu");
    }
}
