/*
 * Main-menu button handlers: Play loads the "Modos" scene and plays the Chancla clip, and Exit
 * quits the application, which does nothing in the Unity Editor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class EventBotones : MonoBehaviour
{
    public AudioClip Chancla;

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void Play()
    {
        SceneManager.LoadScene("Modos");
        GetComponent<AudioSource>().PlayOneShot(Chancla);
    }
    public virtual void Exit()
    {
        Application.Quit();
    }
    public virtual void Main()
    {

    }
}
