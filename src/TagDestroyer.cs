/*
 * Destroys any object tagged "ksa" that enters this object's trigger collider.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class TagDestroyer : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider colObj)
    {
        if (colObj.gameObject.tag == "ksa")
        {
            Destroy(colObj.gameObject);
        }
    }
    public virtual void Main()
    {

    }
}
