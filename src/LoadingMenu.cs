/*
 * Scene-loading buttons: Loading hides LoadButton and loads "Modo_Hijo", Back loads "Modos", and
 * both play the Chancla clip on this object's AudioSource.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class LoadingMenu : MonoBehaviour
{
    public GameObject LoadButton;

    public AudioClip Chancla;
    public virtual void Start()
    {
        // Runs on each scene load, so the button shows again after Loading has hidden it.
        LoadButton.SetActive(true);
    }
    public virtual void Update()
    {

    }
    public virtual void Loading()
    {
        LoadButton.SetActive(false);
        SceneManager.LoadScene("Modo_Hijo");
        GetComponent<AudioSource>().PlayOneShot(Chancla);
    }
    public virtual void Back()
    {
        GetComponent<AudioSource>().PlayOneShot(Chancla);
        SceneManager.LoadScene("Modos");
    }
    public virtual void Main()
    {

    }
}
