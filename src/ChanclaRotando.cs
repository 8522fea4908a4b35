using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ChanclaRotando : MonoBehaviour {
	//Variables
	private float speed;
	
	// Use this for initialization
	void Start () {
		//Es la velocidad de rotacion de la chancla
		speed = 1000;//Luego de pruebas
		transform.Rotate (0,180,0);//Se le da su posicion inicial a la chancla 
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed step per frame, not scaled by Time.deltaTime, so the spin rate follows the frame
		// rate and keeps going while timeScale is 0.
		transform.Rotate(speed*1,0,0);//La rota en el eje x segun la velocidad
		
	}
}
