/*
 * Tirando_Chancla creates a copy of Chancla at gfa's position and pushes it toward Mira with a
 * physics force.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class SlipperThrower : MonoBehaviour
{
    public GameObject Chancla;

    private GameObject newChancla;

    private Vector3 direccion;

    public GameObject Mira;

    public GameObject gfa;
    public virtual void Tirando_Chancla()
    {
        direccion = Mira.transform.position - gfa.transform.position;
        newChancla = Instantiate(Chancla, gfa.transform.position, Quaternion.identity);
        // direccion is not normalized, so the force grows with the distance from gfa to Mira; the
        // prefab must have a Rigidbody.
        newChancla.GetComponent<Rigidbody>().AddForce(direccion * 150);
    }
    public virtual void Main()
    {

    }
}
