using UnityEngine;

public class BtnSoundManager : MonoBehaviour
{
    private BtnSoundManager Instance;
    public static BtnSoundManager instance;
    public AudioClip[] _BtnSound;
    void Start()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this);
            Instance = this;
            instance = this;
        }
    }

    void Update()
    {
        
    }
    public void PlayBtnSound()
    {
        // Integer Random.Range excludes its upper bound; every clip is reachable, but at least one
        // is needed.
        int S = Random.Range(0, _BtnSound.Length);
        GetComponent<AudioSource>().PlayOneShot(_BtnSound[S]);
    }
}
