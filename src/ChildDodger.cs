using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Three lanes on x: -23.14 left, -20.71 centre, -18.8 right, all at the same y and z.
/// </summary>
public class ChildDodger : MonoBehaviour {
	
	private float startTime;//tiempo para que se mueva
	private float journeyLength;
	
	private Vector3 posicion;
	
	private float distCovered;
	private float fracjourney;
	
	private Animator Animacion;//Se referencia el animator
	// Use this for initialization
	void Start () {
		
		// Start targets the centre lane, so the son first slides there from wherever he was
		// placed.
		posicion = new Vector3(-20.71f,7.143f,-85.06f);
		NewPosition();
		Animacion = GetComponent<Animator>();//Esta es la referencia al animator
	}
	
	// Update is called once per frame
	void Update () {
		distCovered = (Time.time - startTime);
			if (journeyLength > 0) {
				fracjourney = distCovered / journeyLength;
				// Arrival takes distance / 4 seconds, e.g. centre to right (1.91) in about 0.48 s.
				fracjourney = (fracjourney * 4);
			}
			transform.position = Vector3.Lerp(transform.position, posicion, fracjourney * Time.timeScale);//Mueve al hijo con un lerp
	}
	
	void Mover_Derecha(){
		posicion = new Vector3(-18.8f,7.143f,-85.06f);
		NewPosition();
		Animacion.Play("Hijo_Esquivando_Derecha");//Ejecuta la animacion de esquivar
	}
	/// <summary>
	/// Unlike the side lanes, the return to centre plays no dodge animation.
	/// </summary>
	void Mover_Centro(){
		posicion = new Vector3(-20.71f,7.143f,-85.06f);
		NewPosition();
	}
	void Mover_Izquierda(){
		posicion = new Vector3(-23.14f,7.143f,-85.06f);
		NewPosition();
		Animacion.Play("Hijo_Esquivando");//Ejecuta la animacion de esquivar
	}
	void NewPosition(){//mueve la posicion al hijo dependiendo de la posición a la que se desee llevar
	
		//se inicia el tiempo
		startTime = Time.time;
		
		//Se calcula la distancia desde la posicion actual
		journeyLength = Vector3.Distance(transform.position, posicion);
	
	}
}
