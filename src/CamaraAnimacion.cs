using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CamaraAnimacion : MonoBehaviour {
	
	private Animator Animacion;
	// Use this for initialization
	void Start () {
		
		Animacion = GetComponent<Animator>();//Se toma la referencia de animator de la cámara
		
	}
	//Para la animacion de la cámara
	void Parar_Animacion(){
		
		// Speed 0 freezes the animator on its current frame instead of resetting it.
		Animacion.speed = 0;
		transform.Rotate(0,0,0);
		
	}

}
