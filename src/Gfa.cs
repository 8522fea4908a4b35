using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



/// <summary>
/// Same easing as gfa_acercandose, with its own Acercarse target.
/// </summary>
public class Gfa : MonoBehaviour {
	
	private float startTime;//Tiempo de inicio
	private float journeyLength;
	
	private Vector3 posicion;
	
	private float distCovered;
	private float fracjourney;
	// Use this for initialization
	void Start () {
		
		posicion = transform.position;//Toma la posicion inicial del objeto
		NewPosition();
	}
	
	// Update is called once per frame
	void Update () {
		distCovered = (Time.time - startTime);//Equivale al tiempo de travesia
			if (journeyLength > 0) {
				fracjourney = distCovered / journeyLength;//Fraccion de la travesia vs la longitud
				// Example: 4 units away gives t = elapsed / 4 * 4 = elapsed, so it arrives after 1
				// s. Lerping from the current position each frame gives an ease-out.
				fracjourney = (fracjourney * 4);
			}
			transform.position = Vector3.Lerp(transform.position, posicion, fracjourney * Time.timeScale);//Cambia la posicion de la transform hacia la posicion de la gfa
	}
	
	void Acercarse(){
		//Se llama esta funcion para acercar la gfa ante los amigos del hijo inidicar su culpabilidad
		posicion = new Vector3(-20.03f,7.14f,-87.56f);
		NewPosition();//Llama la funcion newPosition()
	}
	void NewPosition(){//Mover la gfa
	
		//se inicia el tiempo
		startTime = Time.time;
		
		//Se calcula la distancia desde la posicion actual
		journeyLength = Vector3.Distance(transform.position, posicion);
	
	}
	
}
