/*
 * Connects a UI slider to the mixer parameter "volume" and stores the slider position in
 * PlayerPrefs.
 */
using UnityEngine.Audio;
using UnityEngine;
using UnityEngine.UI;

public class AudioController : MonoBehaviour
{
    [SerializeField] public AudioMixer audioMixer;
    [SerializeField] public Slider ses_slider;
    private void Start()
    {
        // If no value has been saved yet, GetFloat returns 0.
        ses_slider.value = PlayerPrefs.GetFloat("ses_degeri");
    }
    public void ses_degeri(float volume)
    {
        audioMixer.SetFloat("volume", volume);
        PlayerPrefs.SetFloat("ses_degeri", ses_slider.value);
    }
    
}
