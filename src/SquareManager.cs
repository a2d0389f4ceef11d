/*
 * Animates a sprite according to its public state field, which starts as PREPARING; in that state
 * Update only advances the colour timer. In SCALE_UP the sprite alternates between white and red
 * every 0.1 seconds and grows every frame. It moves to BOMB once the LevelTimer stops reporting
 * waitingForBomb, and BOMB hides the sprite. GetObjPos returns the position captured in Start, not
 * the current one.
 */
using UnityEngine;

public class SquareManager : MonoBehaviour
{
    private Vector3 squarePos;
    private Vector3 size;

    private SpriteRenderer spriteRenderer;

    LevelTimer timer;
    public enum eOBJ_STATE
    {
        PREPARING,
        SCALE_UP,
        BOMB
    }

    public eOBJ_STATE state = eOBJ_STATE.PREPARING;

    private enum eOBJ_COLOR_STATE
    {
        WHITE,
        RED,
    }
    private eOBJ_COLOR_STATE colorState = eOBJ_COLOR_STATE.WHITE;

    float changeColorTimer = 0;

    // Start is called before the first frame update
    void Start()
    {
        squarePos = transform.position;

        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        timer = GameObject.Find("TimerHolder").GetComponent<LevelTimer>();

        // The size is kept in its own field because Update grows it and rebuilds localScale from
        // it.
        size = new Vector3(transform.localScale.x, transform.localScale.y, 0);
    }

    public Vector3 GetObjPos()
    {
        return squarePos;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer runs in every state, so the first colour change after entering SCALE_UP can
        // come at once if more than 0.1 seconds built up during PREPARING.
        changeColorTimer += Time.deltaTime;
        switch (state)
        {
            case eOBJ_STATE.SCALE_UP:
                switch (colorState)
                {
                    case eOBJ_COLOR_STATE.WHITE:
                        spriteRenderer.color = Color.white;
                        if (changeColorTimer > 0.1f)
                        {
                            changeColorTimer = 0;
                            colorState = eOBJ_COLOR_STATE.RED;
                        }
                        break;
                    case eOBJ_COLOR_STATE.RED:
                        spriteRenderer.color = Color.red;
                        if (changeColorTimer > 0.1f)
                        {
                            changeColorTimer = 0;
                            colorState = eOBJ_COLOR_STATE.WHITE;
                        }
                        break;
                }
                // The growth is per frame, not per second: at 60 frames per second the scale grows
                // by 0.6 each second.
                size.x += 0.01f;
                size.y += 0.01f;
                transform.localScale = new Vector3(size.x, size.y, 0);

                if(!timer.waitingForBomb()){
                    state = eOBJ_STATE.BOMB;
                }
                break;
            case eOBJ_STATE.BOMB:
                // Nothing in this class leaves BOMB, so the sprite stays hidden.
                spriteRenderer.enabled = false;
                break;
        }
    }
}
