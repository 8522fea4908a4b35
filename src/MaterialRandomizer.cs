/*
 * At startup, gives this object's renderer one material picked at random from the material array.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class MaterialRandomizer : MonoBehaviour
{
    public Material[] material;

    private Renderer rend;

    private float Numero;
    public virtual void Start()
    {
        // Random.Range(0, 13) with int arguments returns 0 to 12, so material must hold at least
        // 13 entries.
        Numero = Mathf.RoundToInt(UnityEngine.Random.Range(0, 13));
        rend = GetComponent<Renderer>();
        rend.enabled = true;
        rend.sharedMaterial = material[(int)Numero];
    }
    public virtual void Update()
    {

    }
    public virtual void Main()
    {

    }
}
