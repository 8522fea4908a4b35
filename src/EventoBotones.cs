using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Mode menu. Each handler plays the button sound and changes scene.
/// </summary>
public class EventoBotones : MonoBehaviour {
	public AudioClip Chancla;
	public GameObject BackButton;
	// Use this for initialization
	void Start () {
		BackButton.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Instructons_Mom_mode(){
		//se llama al botn presionado que es Modo gfa para ver el tutorial 
		//de introducción y ver resumen del modo gfa antes de elegirlo
		SceneManager.LoadScene("InstructionsMomMode");
		// The load completes at the end of the frame, so this call still runs before the scene is
		// swapped.
		GetComponent<AudioSource>().PlayOneShot(Chancla);//Reproduce el sonido de la chancla
	}
	void Instructions_Son_mode(){
		//se llama al botn presionado que es Modo ksa para ver el tutorial 
		//de introducción y ver resumen del modo ksa antes de elegirlo
		SceneManager.LoadScene("InstructionsSonMode");
		GetComponent<AudioSource>().PlayOneShot(Chancla);//Reproduce el sonido de la chancla
	}
	void Back(){
		//Se vuelve al menu principal (videojuego)
		BackButton.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(Chancla);
		SceneManager.LoadScene("Menu");
	}
}
