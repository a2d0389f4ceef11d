/*
 * Each frame, plays clips chosen by polling the LevelTimer on the "TimerHolder" object. The
 * waiting and bomb sounds go to the AudioSource already attached, and the alert and end sounds go
 * to a second source added at runtime, so the two groups can sound together. switchSound restarts
 * a source only when its clip changes, so a timer condition that stays true across frames does not
 * replay the clip.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{

    // サウンドを格納するオーディオソース
    AudioSource audioSource;
    AudioSource seAudioSource;

    LevelTimer timer;

    //読み込むサウンド
    private AudioClip soundWaitingForBomb;
    private AudioClip soundBomb;
    private AudioClip soundAlert;
    private AudioClip soundEnd;

    // Use this for initialization
    void Start()
    {
        // 自分にアタッチされているAudioSourceコンポーネントを取得する
        seAudioSource = GetComponent<AudioSource>();
        // spatialBlend 0 makes this added source fully 2D, so its volume does not depend on where
        // the listener is.
        audioSource = gameObject.AddComponent<AudioSource>();

        audioSource.playOnAwake = false;
        audioSource.spatialBlend = 0.0f;

        audioSource.Stop();

        soundWaitingForBomb = Resources.Load("Sound/waiting_for_bomb") as AudioClip;
        soundBomb = Resources.Load("Sound/bomb") as AudioClip;
        soundAlert = Resources.Load("Sound/alert") as AudioClip;
        soundEnd = Resources.Load("Sound/end") as AudioClip;

        timer = GameObject.Find("TimerHolder").GetComponent<LevelTimer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (timer.waitingForBomb())
        {
            switchSound(seAudioSource, soundWaitingForBomb);
        }
        if (timer.buildOK())
        {
            switchSound(seAudioSource, soundBomb);
        }
        if (timer.alertStart())
        {
            switchSound(audioSource, soundAlert);
        }
        if (timer.stabilityCheck())
        {
            // Stop keeps soundAlert assigned, so if alertStart reports true again, switchSound
            // sees the same clip and does not replay it.
            audioSource.Stop();
        }
        if (timer.levelComplete())
        {
            switchSound(audioSource, soundEnd);
        }
    }

    void switchSound(AudioSource source, AudioClip clip)
    {
        // Play runs only when the clip changes, because calling Play every frame would restart the
        // clip from the beginning.
        if (source.clip != clip)
        {
            source.clip = clip;
            source.Play();
        }
    }


    // sinとプレイヤーの時間からサイン波を作る
    private float CreateSine(int timeIndex, float frequency, float sampleRate)
    {
        // Example: timeIndex 11025, frequency 440 and sampleRate 44100 give 2π·110, whose sine is
        // 0.
        return Mathf.Sin(2 * Mathf.PI * timeIndex * frequency / sampleRate);
    }

    private float timeToFrequency(int timeIndex)
    {
        // 440Hzのサイン波 (ラの音)
        return 440;
    }

    public float sampleRate = 44100;
    public float waveLengthInSeconds = 2.0f;

    // プレイヤーの時間（サンプル単位）
    private int timeIndex = 0;
}
