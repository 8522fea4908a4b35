using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Moverksa2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Mirror of Moverksa: same speed, opposite direction.
		transform.Translate(-6*Time.deltaTime,0,0);//Traslacion de reversa del objeto en el eje x
	}
}
