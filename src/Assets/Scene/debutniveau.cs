/*
 * trouver_objet sends progress_bar DownPollution 10 for "eco" or UpPollution 10 for "pollu"; any
 * other name changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class debutniveau : MonoBehaviour {
	public GameObject progress_bar;
	public GameObject goutte;
	// Use this for initialization
	void Start () {
	}

	
	void trouver_objet(string nom){
		if (nom == "eco") {
			Debug.Log ("blabla");
			progress_bar.SendMessage ("DownPollution", 10);
		}
		if (nom == "pollu") {
			Debug.Log ("blabla222");
			progress_bar.SendMessage ("UpPollution", 10);
		}
	}

	


	void Main(){

		progress_bar = GameObject.Find ("Progress_Bars");


	}
}
