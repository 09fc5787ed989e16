/*
 * Loads the scene named Hard whenever changescene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GoToHard : MonoBehaviour
{
    public void changescene()
    {
        SceneManager.LoadScene("Hard");
    }
}
