/*
 * Responds to the "Gfa_Feliz" message that DanoHijo sends on every hit. It plays the "gfa_Feliz"
 * animation state and the gfa_riendo clip, using the Animator that Start caches.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class GfaCelebration : MonoBehaviour
{
    private Animator Animacion;

    public AudioClip gfa_riendo;
    public virtual void Start()
    {
        Animacion = (Animator)GetComponent("Animator");
    }
    public virtual void Gfa_Feliz()
    {
        Animacion.Play("gfa_Feliz");
        GetComponent<AudioSource>().PlayOneShot(gfa_riendo);
    }
    public virtual void Main()
    {

    }
}
