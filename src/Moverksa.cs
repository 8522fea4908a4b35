using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Moverksa : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// 6 units per second along local x. It is scaled by deltaTime, so it stops on pause.
		transform.Translate(6*Time.deltaTime,0,0);//Traslacion del objeto en el eje x
	}
}
