using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InstructionsMomMode : MonoBehaviour {
	public GameObject LoadButton;
	public AudioClip Chancla;
	// Use this for initialization
	void Start () {
		LoadButton.SetActive(true);//Se activa el boton Play
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Loading(){//Inicia la escena
		LoadButton.SetActive(false);
		// LoadScene finishes at the end of the frame, so the sound call below still runs in this
		// scene.
		SceneManager.LoadScene("Modo_gfa");
		GetComponent<AudioSource>().PlayOneShot(Chancla);//Reproduce el sonido de la chancla
	}
	void Back(){//Ejecutar el boton de regresar
		//El sonido AudioClip Chancla que reproduce al presionar un boton
		GetComponent<AudioSource>().PlayOneShot(Chancla);
		SceneManager.LoadScene("Modos");//Cambia de escena al menu de modos
	}
}
