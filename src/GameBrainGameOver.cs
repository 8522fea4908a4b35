using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the shared AudioSource and the pause UI. VidaHijo reaches Ganar and ReproducirAudio
/// through SendMessage.
/// </summary>
public class GameBrainGameOver : MonoBehaviour {
	public AudioClip GameOverSound, defaultSound;//Son los sonidos que se desean usar
	private AudioSource Audio;
	public AudioClip WinSound;
	public GameObject LoadingButton;
	
	public GameObject PauseButton;
	public GameObject PlayButton;
	public GameObject PauseImage;
	// Use this for initialization
	void Start () {
		Audio = GetComponent<AudioSource>();
		Audio.PlayOneShot(defaultSound);//Ejecuta el sonido de arranque
		LoadingButton.SetActive(false);//No ejecuta loading button hasta que se le pida hacerlo
		PauseButton.SetActive(true);//Se activa el boton de pausa
		PlayButton.SetActive(false);
		PauseImage.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void BackMenu(){
		Time.timeScale = 1;
		LoadingButton.SetActive(true);
		SceneManager.LoadScene("Menu");//cambia de escena
		
	}
	void TryAgainMomMode(){
		Time.timeScale = 1;
		SceneManager.LoadScene("Modo_gfa");//cambia de escena

	}
	void ReproducirAudio(){//Sonido para cuando el hijo gana
		//Stop() y luego PlayOneShot() con el sonido que se desea usar
		Audio.Stop();
		Audio.PlayOneShot(GameOverSound);
	}
	void Ganar(){
		//Stop() y luego PlayOneShot() con el sonido que se desea usar
		Audio.Stop();
		Audio.PlayOneShot(WinSound);
	}
	/// <summary>
	/// Pause and Resume keep the two buttons mutually exclusive. VidaHijo hides all three once a
	/// round ends.
	/// </summary>
	void Pause(){
		// Scaled time stops, so the VidaHijo countdown and the throw timer in SlipperThrower2 stop
		// too.
		Time.timeScale = 0;//timeScale=0 significa pause 
		PauseButton.SetActive(false);
		PlayButton.SetActive(true);
		PauseImage.SetActive(true);
	}
	void Resume(){
		// Always restores 1, not any earlier scale.
		Time.timeScale = 1;//timeScale=1 significa play
		PauseButton.SetActive(true);
		PlayButton.SetActive(false);
		PauseImage.SetActive(false);
	}
}
