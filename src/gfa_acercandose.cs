using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Eases the object toward posicion. Start sets the target to where it already is, so nothing moves
/// until Acercarse is called.
/// </summary>
public class gfa_acercandose : MonoBehaviour {
	
	private float startTime;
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
				// Lerp clamps t at 1, so a distance of 2 is reached after 2/4 = 0.5 s. At zero
				// distance t keeps its last value.
				fracjourney = (fracjourney * 4);
			}
			transform.position = Vector3.Lerp(transform.position, posicion, fracjourney * Time.timeScale);//Mueve la posicion de la transform hacia la posicion destino
	}
	void NewPosition(){
		
		//se inicia el tiempo
		startTime = Time.time;
		
		//Se calcula la distancia desde la posicion actual
		journeyLength = Vector3.Distance(transform.position, posicion);
	
	}
	void Acercarse(){
	
		posicion = new Vector3(4.03f,0.74f,4.61f);//Posicion a la que se desea llevar el objeto
		NewPosition();
	}
}
