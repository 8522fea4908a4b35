/*
 * Plays a walking animation while one of W, A, S or D is held, locking out the other keys until a
 * key is released. Start doubles as the reset that lifts the lock.
 */
using UnityEngine;

[System.Serializable]
public class mover_camara : MonoBehaviour
{
    public float timer;
    public bool se_puede_pulsar_w;
    public bool se_puede_pulsar_s;
    public bool se_puede_pulsar_d;
    public bool se_puede_pulsar_a;

    public void Start()
    {
        se_puede_pulsar_w = true;
        se_puede_pulsar_s = true;
        se_puede_pulsar_d = true;
        se_puede_pulsar_a = true;
    }

    public void Update()
    {
        // Keys are checked in the order W, S, A, D, so if several go down in the same frame the
        // first held one wins.
        if (Input.GetKey("w") && se_puede_pulsar_w)
        {
            Caminando();
            se_puede_pulsar_s = false;
            se_puede_pulsar_d = false;
            se_puede_pulsar_a = false;
        }

        // Releasing any key, even a locked one, re-enables all four and restarts the timer.
        if (Input.GetKeyUp("w"))
        {
            Start();
            timer = 0;
        }

        if (Input.GetKey("s") && se_puede_pulsar_s)
        {
            Caminando();
            se_puede_pulsar_w = false;
            se_puede_pulsar_d = false;
            se_puede_pulsar_a = false;
        }

        if (Input.GetKeyUp("s"))
        {
            Start();
            timer = 0;
        }

        if (Input.GetKey("a") && se_puede_pulsar_a)
        {
            Caminando();
            se_puede_pulsar_s = false;
            se_puede_pulsar_d = false;
            se_puede_pulsar_w = false;
        }

        if (Input.GetKeyUp("a"))
        {
            Start();
            timer = 0;
        }

        if (Input.GetKey("d") && se_puede_pulsar_d)
        {
            Caminando();
            se_puede_pulsar_s = false;
            se_puede_pulsar_w = false;
            se_puede_pulsar_a = false;
        }

        if (Input.GetKeyUp("d"))
        {
            timer = 0;
            Start();
        }
    }

    public void Caminando()
    {
        timer += Time.deltaTime;
        // At timer exactly 1 neither Play call runs; the timer wraps at 2, so each cycle lasts
        // about two seconds.
        if (timer < 1) GetComponent<Animation>().Play(string.Empty);
        if (timer > 1) GetComponent<Animation>().Play(string.Empty);
        if (timer >= 2) timer = 0;
    }
}
