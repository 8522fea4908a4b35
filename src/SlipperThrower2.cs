using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Throw cycle: the warning shows when Segundero rounds to 5 (from about 4.5 s), the throw fires
/// when it rounds to 6 (about 5.5 s), then the timer restarts.
/// </summary>
public class SlipperThrower2 : MonoBehaviour {

	private Animator animarPersonaje;
	private float Contador;
	private float NumeroRandom;
	public GameObject gfa;
	public GameObject avisador;
	private float Segundero;
	public AudioClip Sonido;
	private bool flag;
	// Use this for initialization
	void Start () {
		//Obtiene las animaciones
		animarPersonaje = GetComponent<Animator>();
		Segundero = 0;
		avisador.SetActive(false);
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(flag){
			Segundero += Time.deltaTime;//Segundero enumera los segundos mientras se ejecuta el juego
			if(Mathf.RoundToInt(Segundero) == 5 && flag)//Se toma la variable segundero como entero y se revisa si es igual a 5
							//Tambien se verifica si el flag es true antes
			avisador.SetActive(true);//Se activa la imagen 
			if(Mathf.RoundToInt(Segundero) == 6 && flag){//Se toma la variable segundero como entero y se revisa si es igual a 6
							//Tambien se verifica si el flag es true antes
				//Se activa la animacion de tirar
				animarPersonaje.Play("Tirar");
				//Se reproduce el sonido del AudioClip Sonido
				GetComponent<AudioSource>().PlayOneShot(Sonido);
				gfa.SendMessage("Tirando_Chancla");//Llamar la funcion Tirando_Chancla del objeto gfa
				// Restarts the cycle. The warning stays on from 5 until the throw.
				Segundero = 0;
				avisador.SetActive(false);
			}
		}
		
		// Both checks run every frame. gfaperdio is replayed while flag is false. Reaching the
		// point that gfa_acercandose.Acercarse targets turns flag off, and Vector3 == tolerates
		// tiny float error.
		if(!flag )//Verifica si flag es diferente a verdadero
			animarPersonaje.Play("gfaperdio");
		//Si el objeto se encuentra en una posición específica se le da el valor false al flag
		if(this.transform.position == new Vector3(4.03f,0.74f,4.61f))
			flag = false;
	}
	//Función que recibe el valor de la flag
	void Cuenta(bool flag){
		// Lets another object stop or restart the throw cycle by sending a bool.
		this.flag = flag;
	}
	
}
