/*
 * Spawns a copy of Cuadro at this object's position at a steady interval, with a fixed rotation
 * and scale.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class Instanciador : MonoBehaviour
{
    public GameObject Cuadro;

    private GameObject NewCuadro;

    private float contador;
    public virtual void Start()
    {
        contador = 0;
    }
    public virtual void Update()
    {
        contador += Time.deltaTime;

        // RoundToInt(1.5) is 2, so a spawn happens as soon as contador reaches 1.5; resetting it
        // to 0 makes the interval about 1.5 seconds.
        if (Mathf.RoundToInt(contador) == 2)
        {
            NewCuadro = Instantiate(Cuadro, transform.position, Quaternion.identity);
            NewCuadro.transform.Rotate(90, 0, 90);
            NewCuadro.transform.localScale = new Vector3(0.0095f, 0.01115841f, 0.01174001f);
            contador = 0;
        }
    }
    public virtual void Main()
    {

    }
}
