/*
 * Eases this object each frame toward posicion, which starts at the object's own position, so it
 * stays put until Alejarse sets a fixed far target. NewPosition restarts the timing from the
 * current spot.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class ObjectMover : MonoBehaviour
{
    private float startTime;

    private float journeyLength;

    private Vector3 posicion;

    private float distCovered;

    private float fracjourney;
    public virtual void Start()
    {
        posicion = transform.position;
        NewPosition();
    }
    public virtual void Update()
    {
        distCovered = (Time.time - startTime);
        if (journeyLength > 0)
        {
            fracjourney = distCovered / journeyLength;
            fracjourney *= 8;
        }

        // Example: with journeyLength 16, fracjourney is t/2 and reaches 1 after 2 seconds, when
        // Lerp snaps to the target. Multiplying by timeScale freezes motion while the game is
        // paused.
        transform.position = Vector3.Lerp(transform.position, posicion, fracjourney * Time.timeScale);
    }
    public virtual void NewPosition()
    {
        startTime = Time.time;
        journeyLength = Vector3.Distance(transform.position, posicion);
    }
    public virtual void Alejarse()
    {
        posicion = new Vector3(-20.71f, 7.143f, 91);
        NewPosition();
    }
    public virtual void Main()
    {

    }
}
