/*
 * Loads the scene named Memory whenever changescene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoToEasy : MonoBehaviour
{
    public void changescene()
    {
        SceneManager.LoadScene("Memory");
    }
}
