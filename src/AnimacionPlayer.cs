/*
 * Starts this object's Animator in the "Bob_Heading" state when the component starts, and does
 * nothing per frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class AnimacionPlayer : MonoBehaviour
{
    private float contador;

    private Animator PlayerAnim;

    // Use this for initialization
    public virtual void Start()
    {
        // Looked up by type name; the cast assumes the object has an Animator.
        PlayerAnim = (Animator)GetComponent("Animator");
        PlayerAnim.Play("Bob_Heading");
    }
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }
}
