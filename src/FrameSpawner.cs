/*
 * Repeatedly spawns the Cuadro prefab here on a timer, with a fixed rotation and scale.
 */
using UnityEngine;

[System.Serializable]
public class FrameSpawner : MonoBehaviour
{
    public GameObject Cuadro;
    private GameObject NewCuadro;
    private float contador;

    public void Start()
    {
        contador = 0;
    }

    public void Update()
    {
        contador += Time.deltaTime;
        // RoundToInt rounds 1.5 to 2, so spawning happens once contador reaches 1.5 seconds.
        if (Mathf.RoundToInt(contador) == 2)
        {
            NewCuadro = Instantiate(Cuadro, transform.position, Quaternion.identity);
            NewCuadro.transform.Rotate(90, -90, 180);
            NewCuadro.transform.localScale = new Vector3(0.0095f, 0.01115841f, 0.01174001f);
            contador = 0;
        }
    }
}
