using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves the aim point with the mouse and keeps it inside a box measured in screen pixels.
/// </summary>
public class Punteriagfa : MonoBehaviour {
	private float Horizontal;
	private float Vertical;
	private float cx;
	private float cy;
	// Use this for initialization
	void Start () {
		//Se indica la sensibilidad del movimiento en cada axis
		cx = 20;
		cy = 20;
	}
	
	// Update is called once per frame
	void Update () {
		Horizontal = Input.GetAxis("Mouse X");//Se obtiene el movimiento del mouse en el eje X
     		Vertical = Input.GetAxis("Mouse Y");//Se obtiene el movimiento del mouse en el eje Y

     		// GetAxis gives the mouse movement for this frame, scaled by 20 on each axis.
     		transform.Translate(Horizontal * cx, Vertical * cy, 0);//Se translada el foco con el mouse
			//Se inidica que la posición del foco en X sólo va a poder moverse entre el 20% y 90% de la pantalla, y en Y entre el 30% y 80%
			//Sobrepasar esos límites hace que se trabe el movimiento en el borde que se haya llegado, esto sucede en ambos axis
			if(transform.position.x < (Screen.width*0.2f)){
     				// The else-if chain corrects only one edge per frame. When x and y are both
     				// out, y is corrected on a later frame. A width of 1000 keeps x between 200
     				// and 900.
     				var Pos = transform.position;
     				Pos.x = Screen.width*0.2f;
     				transform.position = Pos;
     			}
     			else if(transform.position.x > (Screen.width*0.9f)){
     				var Pos = transform.position;
     				Pos.x = Screen.width*0.9f;
     				transform.position = Pos;
     			}
     			else if(transform.position.y < (Screen.height*0.3f)){
     				var Pos = transform.position;
     				Pos.y = Screen.height*0.3f;
     				transform.position = Pos;
     			}
     			else if(transform.position.y > (Screen.height*0.8f)){
     				var Pos = transform.position;
     				Pos.y = Screen.height*0.8f;
     				transform.position = Pos;
     			}
	}
}
