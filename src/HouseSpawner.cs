/*
 * Spawns one of the four house prefabs at this object's position about every ten seconds, choosing
 * which one at random. Setting flag to true requests a fresh pick on the next frame. flag2 gates
 * the timer, and Cambiar_flag2 clears it so Contador stops advancing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[Serializable]
public class HouseSpawner : MonoBehaviour
{
    public GameObject Casa1;

    public GameObject Casa2;

    public GameObject Casa3;

    public GameObject Casa4;

    private GameObject newCasa;

    private float Contador;

    private bool flag;

    private int random;

    private bool flag2;
    public virtual void Start()
    {
        Contador = 0;
        flag = true;
        flag2 = true;
    }
    public virtual void Update()
    {
        if (flag2 == true)
            Contador += Time.deltaTime;

        if (flag == true)
        {
            // The int overload excludes the upper bound, so random is 1 to 4, matching one switch
            // case each.
            random = UnityEngine.Random.Range(1, 5);
            flag = false;
        }

        // RoundToInt gives 10 once Contador reaches 9.5, so a house appears about 9.5 seconds
        // after the last reset. Resetting Contador to 0 in every case keeps a single window from
        // spawning twice.
        if (Mathf.RoundToInt(Contador) == 10 && !flag)
        {
            switch (random)
            {
                case 1:
                    newCasa = Instantiate(Casa1, transform.position, Quaternion.identity);
                    // Every prefab gets the same rotation, in degrees about the x, y and z axes.
                    newCasa.transform.Rotate(-90, 0, -90);
                    Contador = 0;
                    flag = true;
                    break;
                case 2:
                    newCasa = Instantiate(Casa2, transform.position, Quaternion.identity);
                    newCasa.transform.Rotate(-90, 0, -90);
                    Contador = 0;
                    flag = true;
                    break;
                case 3:
                    newCasa = Instantiate(Casa3, transform.position, Quaternion.identity);
                    newCasa.transform.Rotate(-90, 0, -90);
                    Contador = 0;
                    flag = true;
                    break;
                case 4:
                    newCasa = Instantiate(Casa4, transform.position, Quaternion.identity);
                    newCasa.transform.Rotate(-90, 0, -90);
                    Contador = 0;
                    flag = true;
                    break;
            }
        }
    }
    public virtual void Cambiar_flag2()
    {
        flag2 = false;
    }
    public virtual void Main()
    {

    }
}
