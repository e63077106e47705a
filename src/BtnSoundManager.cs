/*
 * Plays a randomly chosen button click clip through the attached AudioSource; the first instance
 * to start is kept across scene loads.
 */
using UnityEngine;

public class BtnSoundManager : MonoBehaviour
{
    public static BtnSoundManager instance;
    public AudioClip[] _BtnSound;
    void Start()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this);
            instance = this;
        }
    }

    void Update()
    {
        
    }
    public void PlayBtnSound()
    {
        GetComponent<AudioSource>().PlayOneShot(_BtnSound[Random.Range(0, _BtnSound.Length)]);
    }
}
