/*
 * Throws a Chancla prefab along the mouse ray on left click after a cooldown. It then has IA_Hijo
 * send the Hijo object a movement message chosen by which side of the screen the cursor is on,
 * falling back to a non-repeating random choice when the cursor is exactly centred.
 */
using UnityEngine;

[System.Serializable]
public class SandalThrower : MonoBehaviour
{
    private Animator BrazoAnimacion;
    private GameObject NewChancla;
    public GameObject Chancla;
    private Vector3 direccion;
    public GameObject ChanclaPosicion;
    public AudioClip DisparoSonido;
    private float contador;
    private bool flag;
    private int NumeroRandom;
    private int NumeroRandomAnterior;
    public GameObject Hijo;
    private Vector3 HijoPosicion;
    private int Auxiliar;

    public void Start()
    {
        BrazoAnimacion = (Animator) GetComponent("Animator");
        BrazoAnimacion.Play("BrazoBob");
        contador = 0;
        flag = true;
        NumeroRandom = 0;
    }

    public void Update()
    {
        contador += Time.deltaTime;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(ray.origin, ray.direction * 100, Color.red);
        // RoundToInt(contador) >= 2 holds from 1.5 seconds on, since 1.5 rounds to 2.
        if (Input.GetMouseButtonDown(0) && Mathf.RoundToInt(contador) >= 2)
        {
            BrazoAnimacion.Play("TirarChPlayer");
            NewChancla = Instantiate(Chancla, ChanclaPosicion.transform.position, Quaternion.identity);
            NewChancla.GetComponent<Rigidbody>().AddForce(ray.direction * 1250);
            GetComponent<AudioSource>().PlayOneShot(DisparoSonido);
            contador = 0;
            flag = false;
            IA_Hijo(flag);
            // Each thrown copy is removed three seconds after it spawns.
            Destroy(NewChancla, 3);
        }
    }

    /// <summary>
    /// Yields true when flag equals false and null otherwise; the call in Update ignores the value.
    /// </summary>
    public object IA_Hijo(object flag)
    {
        object resultado = null;
        // A cursor on the left half sends Mover_Derecha, and one on the right half sends
        // Mover_Izquierda.
        if (Input.mousePosition.x < Screen.width * 0.5f &&
            Boo.Lang.Runtime.RuntimeServices.EqualityOperator(flag, false))
        {
            Hijo.SendMessage("Mover_Derecha");
            flag = true;
            resultado = flag;
        }
        else if (Input.mousePosition.x > Screen.width * 0.5f &&
                 Boo.Lang.Runtime.RuntimeServices.EqualityOperator(flag, false))
        {
            Hijo.SendMessage("Mover_Izquierda");
            flag = true;
            resultado = flag;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(flag, false) &&
                 Input.mousePosition.x == Screen.width * 0.5f)
        {
            flag = true;
            // Range with integer bounds excludes the upper one, giving -1, 0 or 1.
            NumeroRandom = Random.Range(-1, 2);
            print(NumeroRandom);
            // A repeat of the last value is flipped: 1 becomes -1, -1 becomes 1, and 0 becomes 1.
            // NumeroRandomAnterior starts at 0.
            if (NumeroRandomAnterior == NumeroRandom)
            {
                NumeroRandom *= -1;
                if (NumeroRandom == 0)
                    NumeroRandom++;
            }

            if (NumeroRandom == 1)
                Hijo.SendMessage("Mover_Derecha");
            else if (NumeroRandom == -1)
                Hijo.SendMessage("Mover_Izquierda");
            else if (NumeroRandom == 0)
                Hijo.SendMessage("Mover_Centro");
            NumeroRandomAnterior = NumeroRandom;
            resultado = flag;
        }

        return resultado;
    }

    public void Parar_Animacion()
    {
        // Speed zero holds the animator on its current pose.
        BrazoAnimacion.speed = 0;
        transform.Rotate(22.3f, 160.5f, 81.3f);
    }
}
