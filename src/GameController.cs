/*
 * Stops the game on a loss by setting the global time scale to zero.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public void Lose()
    {
        Time.timeScale = 0;
    }
}
