/*
 * Keeps one music object alive across scene loads, parented to the main camera and published as
 * Instance; scene start sets broj and may play the first clip, and each frame follows
 * Vars.musicOn.
 */
using UnityEngine;

public class MusicBase : MonoBehaviour {
    public AudioClip[] music;
    public static int broj;
    public AudioClip music_clip;
    public static MusicBase Instance;

    void Start()
    {
        if (Application.loadedLevelName == "main")
        {
            MusicBase.Instance.GetComponent<AudioSource>().PlayOneShot(MusicBase.Instance.music[0]);
            broj = 0;
        }
        if (Application.loadedLevelName == "game")
        {
            // Integer division: a saved value of 25 gives 25 / 11 = 2, so broj becomes 3.
            broj = PlayerPrefs.GetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer")) / 11;
            broj = broj + 1;
        }

    }

    void Awake()
    {
        if (transform.parent == null)
        {
            transform.parent = Camera.main.transform;
            transform.localPosition = Vector3.zero;
        }
        DontDestroyOnLoad(gameObject);
        Instance = this;
    }
    void Update()
    {
        GetComponent<AudioSource>().enabled = Vars.musicOn;
    }
}
