/*
 * Exposes the last SoundManager to wake through its static instance; PlayBoughtSound plays
 * boughtSound once on audioSource.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioSource audioSource;

    public AudioClip boughtSound;

    void Awake()
    {
        instance = this;
    }

    public void PlayBoughtSound()
    {
        audioSource.PlayOneShot(boughtSound);
    }
}
