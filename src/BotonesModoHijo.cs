/*
 * Button handlers for the "Modo_Hijo" screen. Pause and Play freeze or resume the game through
 * Time.timeScale and swap the pause button, play button and pause overlay. TryAgain and BackMenu
 * load "Modo_Hijo" or "Menu", and Reproducir_Audio plays GameOverSound. Start must run before any
 * handler, because it caches the AudioSource they all use and sets the buttons to the unpaused
 * layout.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

[Serializable]
public class BotonesModoHijo : MonoBehaviour
{
    public AudioClip Chancla;

    public AudioClip defaultSound;

    private AudioSource Audio;

    public AudioClip GameOverSound;

    public GameObject LoadingButton;

    public GameObject PlayButton;

    public GameObject PauseButton;

    public GameObject PauseImage;
    public virtual void Start()
    {
        Audio = GetComponent<AudioSource>();
        Audio.PlayOneShot(defaultSound);
        LoadingButton.SetActive(false);
        PauseButton.SetActive(true);
        PlayButton.SetActive(false);
        PauseImage.SetActive(false);
    }
    public virtual void Update()
    {

    }
    public virtual void TryAgain()
    {
        // Time.timeScale is global and survives scene loads, so it is reset to 1 here; otherwise a
        // retry from the paused state would load frozen.
        Time.timeScale = 1;
        Audio.Stop();
        Audio.PlayOneShot(Chancla);
        SceneManager.LoadScene("Modo_Hijo");
    }
    public virtual void BackMenu()
    {
        Time.timeScale = 1;
        LoadingButton.SetActive(true);
        Audio.Stop();
        Audio.PlayOneShot(Chancla);
        SceneManager.LoadScene("Menu");
    }
    public virtual void Reproducir_Audio()
    {
        Audio.Stop();
        Audio.PlayOneShot(GameOverSound);
    }
    public virtual void Pause()
    {
        // A timeScale of 0 makes Time.deltaTime zero, which halts the deltaTime-driven timers in
        // the other scripts until Play restores 1.
        Time.timeScale = 0;
        PauseButton.SetActive(false);
        PlayButton.SetActive(true);
        PauseImage.SetActive(true);
    }
    public virtual void Play()
    {
        Time.timeScale = 1;
        PauseButton.SetActive(true);
        PlayButton.SetActive(false);
        PauseImage.SetActive(false);
    }
    public virtual void Main()
    {

    }
}
