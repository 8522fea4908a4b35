using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pausa : MonoBehaviour {
	
	public GameObject PauseButton;
	public GameObject PlayButton;
	// Use this for initialization
	void Start () {
		// Same start state as GameBrainGameOver.Start: pause shown, resume hidden.
		PauseButton.SetActive(true);//Se activa el botón de pausa
		PlayButton.SetActive(false);//El boton de reanudar se mantiene desactivado hasta que no se desee pausar el juego	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
