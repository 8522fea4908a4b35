/*
 * Runs a 30-second round whose outcome depends on Golpes, the count of collisions with objects
 * tagged "Chancla". Each frame Update counts Tiempo down while flag is true, refreshes the Hits
 * and Time labels, and settles at most one outcome, because each outcome branch clears flag.
 * Running out of time with fewer than three hits shows the congrats sign and the retry and menu
 * buttons at once. Three hits instead clear flag2, and about two seconds later the losing image
 * and the buttons appear. Other objects are driven by SendMessage calls to gfa, hijo and
 * GameBrain.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;


[Serializable]
public class DanoHijo : MonoBehaviour
{
    public Text Hits;

    public Text Contador;

    private float Tiempo;

    private int Golpes;

    public AudioClip OuchSound;

    public AudioClip ChanclaSound;

    private Animator Animacion;

    public GameObject gfa;

    private bool flag;

    private bool flag2;

    public GameObject hijo;

    public GameObject letrero_congrats;

    private int Distancia;

    public GameObject Imagen_perder;

    private float Segundero;

    public GameObject TryAgain;

    public GameObject BackMenu;

    public GameObject Centro;

    public GameObject Izquierda;

    public GameObject Derecha;

    public GameObject GameBrain;

    public GameObject PauseButton;

    public GameObject PlayButton;

    public GameObject PauseImage;
    public virtual void Start()
    {
        Imagen_perder.SetActive(false);
        Animacion = (Animator)GetComponent("Animator");
        Golpes = 0;
        Tiempo = 30;
        flag = true;
        letrero_congrats.SetActive(false);
        flag2 = true;
        Segundero = 0;
        TryAgain.SetActive(false);
        BackMenu.SetActive(false);
        Centro.SetActive(true);
        Izquierda.SetActive(true);
        Derecha.SetActive(true);
    }
    public virtual void Update()
    {
        if (flag)
        {
            Tiempo -= Time.deltaTime;
        }

        Hits.text = "Hits: " + Golpes.ToString();
        Contador.text = "Time: " + Mathf.RoundToInt(Tiempo).ToString();
        // Example: with Golpes at 2 and Tiempo dropping to -0.01, this branch fires once; clearing
        // flag stops both the countdown and further checks.
        if (Tiempo <= 0 && Golpes < 3 && flag)
        {
            flag = false;

            gfa.SendMessage("Cuenta", flag);

            hijo.SendMessage("Alejarse");
            letrero_congrats.SetActive(true);
            TryAgain.SetActive(true);
            BackMenu.SetActive(true);
            Centro.SetActive(false);
            Izquierda.SetActive(false);
            Derecha.SetActive(false);
        }
        else if (Tiempo > 0 && Golpes >= 3 && flag)
        {
            // Three or more hits while time remains; clearing flag2 starts the Segundero delay
            // below, which shows the losing screen.
            gfa.SendMessage("Acercarse");
            flag = false;
            flag2 = false;
            Centro.SetActive(false);
            Izquierda.SetActive(false);
            Derecha.SetActive(false);
            hijo.SendMessage("Centro");
        }
        else if (Tiempo == 0 && Golpes == 3 && flag)
        {
            // Matches only when Tiempo is exactly 0 and Golpes is exactly 3, a case the branch
            // above excludes because it requires Tiempo above 0.
            gfa.SendMessage("Acercarse");
            flag = false;
            flag2 = false;
            Centro.SetActive(false);
            Izquierda.SetActive(false);
            Derecha.SetActive(false);

            GameBrain.SendMessage("Reproducir_Audio");

        }
        if (flag2 == false)
        {
            Segundero += Time.deltaTime;
            // Mathf.RoundToInt turns 1.5 into 2, so this fires when Segundero first reaches 1.5;
            // setting flag2 back to true stops the delay from running again.
            if (Mathf.RoundToInt(Segundero) == 2)
            {
                Imagen_perder.SetActive(true);
                TryAgain.SetActive(true);
                BackMenu.SetActive(true);
                Centro.SetActive(false);
                Izquierda.SetActive(false);
                Derecha.SetActive(false);
                GameBrain.SendMessage("Reproducir_Audio");
                flag2 = true;
                PauseButton.SetActive(false);
                PlayButton.SetActive(false);
                PauseImage.SetActive(false);

            }
        }

        // Truncated to whole units and printed to the console every frame.
        Distancia = (int)Vector3.Distance(hijo.transform.position, gfa.transform.position);
        print(Distancia);
    }
    public virtual void OnCollisionEnter(Collision ColObj)
    {
        // Each hit plays both clips on this object's AudioSource and destroys the thrown object,
        // so it cannot be counted twice.
        if (ColObj.gameObject.tag == "Chancla")
        {
            GetComponent<AudioSource>().PlayOneShot(OuchSound);
            Animacion.Play("DanoHijo");
            GetComponent<AudioSource>().PlayOneShot(ChanclaSound);
            Destroy(ColObj.gameObject);
            // A third hit before Tiempo reaches 0 selects the losing branch in Update.
            Golpes++;
            gfa.SendMessage("Gfa_Feliz");
        }
    }
    public virtual void Main()
    {
    }
}
