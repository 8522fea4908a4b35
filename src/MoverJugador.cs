using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Lane mover: x 5.61, 4.12 and 2.25 at z 6.58. Alejarse sends it to z 83.8 and locks the lanes.
/// </summary>
public class MoverJugador : MonoBehaviour {

	private float startTime;//tiempo para que se mueva
	private float journeyLength;
	
	private Vector3 posicion;
	
	private float distCovered;
	private float fracjourney;
	
	private bool flag;//Indica si el jugador todavia se puede mover entre carriles
	// Use this for initialization
	void Start () {
		
		posicion = new Vector3(4.12f, 0, 6.58f);//Esta es la posición del player al iniciar el juego
		NewPosition();
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {
		distCovered = (Time.time - startTime);//tiempo que cubre la travesia
			if (journeyLength > 0) {
				fracjourney = distCovered / journeyLength;//Desplazamiento
				// Factor 8 is twice that of the other movers, e.g. a 1.87 lane change takes about
				// 0.23 s.
				fracjourney = (fracjourney * 8);
			}
			transform.position = Vector3.Lerp(transform.position, posicion, fracjourney * Time.timeScale);//Mueve al jugador con un lerp
	}
	void NewPosition(){
		
		//Inicia el tiempo
		startTime = Time.time;
		
		//Calcula la distancia
		journeyLength = Vector3.Distance(transform.position, posicion);
	
	}
	
	void Alejarse(){//Funcion Alejarse, permite llevar al hijo hacia atrás
		// After this, Derecha, Centro and Izquierda return without moving.
		flag = false;//Flag se pone en falso porque no se desea mover
		posicion = new Vector3(2.25f, 0, 83.8f);//posición de alejarse
		NewPosition();
		
		print("k");
	}
	
	void Derecha(){
		//mueve al hijo hacia la derecha
		if(flag){//Verifica si flag es true
			posicion = new Vector3(2.25f, 0, 6.58f);
			NewPosition();
		}
	}
	
	void Centro(){
		//mueve al hijo hacia el centro
		if(flag){
			posicion = new Vector3(4.12f, 0, 6.58f);
			NewPosition();
		}
	}
	
	void Izquierda(){
		//mueve al hijo hacia la izquierda
		if(flag){
			posicion = new Vector3(5.61f, 0, 6.58f);
			NewPosition();
		}
	}
}
