/*
 * Plays the button and reward sounds through two AudioSources the scene assigns.
 */
using UnityEngine;

public class MusicPlayerControl : MonoBehaviour
{
    public AudioSource btnAudio;
    public AudioSource getRewardAudio;

    public void playBtnAudio()
    {
        btnAudio.Play();
    }

    public void playgetRewardAudio()
    {
        getRewardAudio.Play();
    }
}
