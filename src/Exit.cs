/*
 * Quits the application when exit is called, logging quit first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Exit : MonoBehaviour
{
    public void exit()
    {
        print("quit");
        Application.Quit();
    }
}
