/*
 * Acts as the level exit. recupere_strinf stores a weapon name, and when a "Player"-tagged
 * collider enters, trouver_objet changes pollution on the "Vie" object before levelName loads.
 */
using UnityEngine;



[System.Serializable]
public class loadLevel : MonoBehaviour {
	public string levelName;
	public string nom;
	public GameObject progress_bar;
	
	public loadLevel()  {
		levelName = "enter level name here";

	}


	void recupere_strinf(string mesboules){
		Debug.Log ("on est dans recupere string");
		nom = mesboules;
	}
	
	void trouver_objet(){
		// "eco" lowers and "pollu" raises pollution by 10; an empty or other name, such as
		// "neutre", sends nothing.
		if (nom == "eco") {
						Debug.Log ("blabla");
						progress_bar.SendMessage ("DownPollution", 10);
				}
				if (nom == "pollu") {
						Debug.Log ("blabla222");
						progress_bar.SendMessage ("UpPollution", 10);
				}
	}



	void OnTriggerEnter2D(Collider2D other){
	if(other.tag == "Player")
		{
			// The pollution message is sent before the load call.
			trouver_objet();
			Application.LoadLevel(levelName);
		}
	
}

	void Main () {
	
	progress_bar = GameObject.Find ("Vie");


	}
}
