/*
 * Awake publishes the newest manager as instance; LevelComplete activates its assigned panel.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject levelCompletePanel;

    void Awake()
    {
        instance = this;
    }

    public void LevelComplete()
    {
        levelCompletePanel.SetActive(true);
    }
}
