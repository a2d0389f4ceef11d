using UnityEngine;

public class LevelTimer : MonoBehaviour
{
    // Seconds from the level's start at which each stage comes
    public float alertTime = 3.0f;
    public float bombTime = 5.0f;
    public float stabilityTime = 7.0f;
    public float completeTime = 9.0f;

    float time = 0;

    void Start()
    {
        // The level starts: the fuse of every bomb square in the scene burns
        foreach (SquareManager square in FindObjectsOfType<SquareManager>())
        {
            square.state = SquareManager.eOBJ_STATE.SCALE_UP;
        }
    }

    void Update()
    {
        time += Time.deltaTime;
    }

    public bool waitingForBomb()
    {
        return time < bombTime;
    }

    public bool buildOK()
    {
        return time >= bombTime;
    }

    public bool alertStart()
    {
        return time >= alertTime && time < stabilityTime;
    }

    public bool stabilityCheck()
    {
        return time >= stabilityTime && time < completeTime;
    }

    public bool levelComplete()
    {
        return time >= completeTime;
    }
}
