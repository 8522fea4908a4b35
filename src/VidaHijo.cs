using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Round referee. flag runs the countdown, flag2 marks the round as over, and flag3 guards the win
/// screen so it shows once.
/// </summary>
public class VidaHijo : MonoBehaviour {
	public GameObject Brazogfa;
	public Text contador;
	public Text Hits;
	private float Tiempo;
	public AudioClip OuchSound,HitSound;
	
	private float Speed;
	public GameObject Hijo;
	public GameObject CamaraAnimacion;
	
	public GameObject SonEscaped;
	private Animator Animacion;
	private int Golpes;
	private bool flag;
	public GameObject gfa;
	private bool flag2;
	private float Segundero;
	public GameObject GFA_GANO;
	public GameObject ksa1;
	public GameObject ksa2;
	private bool flag3;
	
	public GameObject TryAgain;
	public GameObject BackMenu;
	
	public GameObject GameBrain;
	
	public GameObject PauseButton;
	public GameObject PlayButton;
	public GameObject PauseImage;
	
	// Use this for initialization
	void Start () {
		// Update overwrites this with the "Time: " format on the first frame.
		Tiempo = 30;//30 segundos para cumplir el objetivo
		contador.text = " " + Tiempo;//aparecen los segundos en pantalla
		
		Speed = 5;
		SonEscaped.SetActive(false);
		Animacion = GetComponent<Animator>();
		Golpes = 0;
		flag = true;
		flag2 = true;
		Segundero = 0;
		GFA_GANO.SetActive(false);//Se mantiene desactivado el campo
		TryAgain.SetActive(false);//Los botones se mantienen desactivados hasta que se les llame
		BackMenu.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
		if(flag){
			Tiempo -= Time.deltaTime;//Se serán descontados segundos en tiempo real
		}
		
		// RoundToInt shows 29.6 s as 30, so "Time: 0" appears shortly before Tiempo reaches 0.
		contador.text = "Time: " + Mathf.RoundToInt(Tiempo);//Redondea y converte los segundos de float a string
		
		Hits.text = "Hits: " + Golpes;//Lo convierte a string pero no es necesario redondearlo porque es entero
		// Needs exactly 5 hits. flag turns false inside, so this block runs only once.
		if(Golpes == 5 && Tiempo >0 && flag){//Si le ha logrado dar los 5 golpes al hijo antes de que se le acabe el tiempo
			Animacion.Play("HijoLLorando");
			Brazogfa.SendMessage("Parar_Animacion");//Se envia mensaje al script del brazo de la gfa para parar de tirar chancla
			Hijo.SendMessage("Mover_Centro");//Se envia mensaje para retornar al hijo al centro 
			this.CamaraAnimacion.SendMessage("Parar_Animacion");//Se envia el mensaje para que la camara detenga su animacion
				
			flag = false;
			gfa.SendMessage("Acercarse");//Acerca a la gfa hacia donde se encuentran los amigos del hijo
			flag2 = false;
			ksa1.SendMessage("Cambiar_flag2");//Envía el mensaje para que las casas dejen de aparecer
			ksa2.SendMessage("Cambiar_flag2");
			// flag3 false together with flag2 false starts the two-second delay below.
			flag3 = false;
		}
		//La gfa gano
		if(!flag2 && !flag3){//Si la gfa ha logrado darle cinco veces con la chancla y la variable flag3 está en false entonces entra
			Segundero += Time.deltaTime;//Segundero es una variable que contabiliza segundos
			// First true at about 1.5 s of Segundero. Setting flag3 then ends the block.
			if(Mathf.RoundToInt(Segundero) == 2){//Se le redondean los segundero y se le convierte en entero mediante mathf
				GFA_GANO.SetActive(true);//Se le da valor verdadero a los siguientes pasos
				TryAgain.SetActive(true);
				BackMenu.SetActive(true);
				GameBrain.SendMessage("Ganar");
				flag3 = true;
				PauseButton.SetActive(false);
				PlayButton.SetActive(false);
				PauseImage.SetActive(false);
			}
		}
		
		//El hijo escapo
		if(Tiempo <= 0 && Golpes < 5 && flag2){
			Hijo.SendMessage("Mover_Centro");//Manda mensaje al script de hijo devolviendo a su puesto
			Hijo.SendMessage("Alejarse");//Envía un mensaje para que se aleje
			contador.text= " 0";//Deja en 0 los segundos que se descontaron
			SonEscaped.SetActive(true);//Activa el campo del video que aparece en la esquina superior derecha
			ksa1.SendMessage("Cambiar_flag2");
			ksa2.SendMessage("Cambiar_flag2");//Envía el mensaje para que las casas dejen de aparecer
			flag = false;
			flag2 = false;
			// Setting flag3 keeps the win-screen delay from starting.
			flag3 = true;
			TryAgain.SetActive(true);//Activa la posibilidad de implementar la función de  repetir la escena
			BackMenu.SetActive(true);
			GameBrain.SendMessage("ReproducirAudio");//Llamar la función para que reproduzca el sonido de fin de juego
		}
	}
	//Colisión con un objeto
	void OnCollisionEnter(Collision ColObj){
		//Entra si el objeto es una chancla
		if(ColObj.gameObject.tag == "Chancla"){	
			Animacion.Play("Dano");
			GetComponent<AudioSource>().PlayOneShot(HitSound);//Reproduce sonido caida de chancla
			GetComponent<AudioSource>().PlayOneShot(OuchSound);//Reproduce sonido de hijo con dolor
			// Hits after the round ends still count but no longer change the outcome.
			Golpes++;//incrementa la variable Golpes, funciona como contador
			Destroy(ColObj.gameObject);//Destruye el objeto chancla
		}
	}

}
