/*
 * Loads the scene named Levels whenever changescene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoToLevels : MonoBehaviour
{
    public void changescene()
    {
        SceneManager.LoadScene("Levels");
    }
}
