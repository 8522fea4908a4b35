using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Spawns one random house about every 10 s at this object's position until Cambiar_flag2 is
/// received.
/// </summary>
public class HouseSpawner2 : MonoBehaviour {
	//Objetos que se van a tomar como referencia a las casas, por así decirlo
	public GameObject Casa5;
	public GameObject Casa6;
	public GameObject Casa7;
	public GameObject Casa8;
	//newCasa es una variable que se ejecuta para instanciar casas en nuevas posiciones
	private GameObject newCasa;
	private float Contador;
	private bool flag;
	private int random;
	private bool flag2;
	
	// Use this for initialization
	void Start () {
		Contador = 0;
		
		flag = true;
		flag2 = true;
     
	}
	
	// Update is called once per frame
	void Update () {
		if(flag2){
			Contador += Time.deltaTime;
		}
		//Se verifica que flag esté en true
		if(flag){
			
			// The int overload excludes the upper bound, so random is 5 to 8, one value per
			// prefab.
			random = Random.Range(5,9);
			flag = false;
		}
		// RoundToInt makes this true from about 9.5 s. Each branch resets Contador and sets flag,
		// so a new prefab is picked on the next frame.
		if(Mathf.RoundToInt(Contador) == 10 && !flag){//Se convierte la variable contador en int para verificarla y que sea igual a 10
							//Además se verifica que flag sea falso
			
			if(random==5){//Entra si la variable random es igual a 5
				newCasa = Instantiate(Casa5, transform.position, Quaternion.identity);//Instancia el objeto casa5
				
				newCasa.transform.Rotate(-90,90,0);//lo rota en los tres axis de la siguiente manera
				Contador = 0;//La variable contador se vuelve a poner en 0
				flag = true;//se vuelve a inicializar la variable flag
			}
			
		if(random==6){//Entra si la variable random es igual a 6
				newCasa = Instantiate(Casa6, transform.position, Quaternion.identity);//Instancia el objeto casa6
				
				
				newCasa.transform.Rotate(-90,90,0);//lo rota en los tres axis de la siguiente manera
				Contador = 0;//La variable contador se vuelve a poner en 0
				flag = true;//se vuelve a inicializar la variable flag
			}
		if(random==7){//Entra si la variable random es igual a 7
				newCasa = Instantiate(Casa7, transform.position, Quaternion.identity);//Instancia el objeto casa7
					
				
				newCasa.transform.Rotate(-90,90,0);//lo rota en los tres axis de la siguiente manera
				Contador = 0;//La variable contador se vuelve a poner en 0
				flag = true;//se vuelve a inicializar la variable flag
			}
		if(random==8){//Entra si la variable random es igual a 8
				newCasa = Instantiate(Casa8, transform.position, Quaternion.identity);//Instancia el objeto casa8
				
				
				newCasa.transform.Rotate(-90,90,0);//lo rota en los tres axis de la siguiente manera
				Contador = 0;//La variable contador se vuelve a poner en 0
				flag = true;//se vuelve a inicializar la variable flag
			}

	}
	}
	//Función que pone el valor falso a la variable flag2
	void Cambiar_flag2(){
		
		// Freezes Contador. At most one more house can spawn, and after that reset it stays at 0,
		// so no more appear.
		flag2 = false;
	}
	
}
