/*
 * START_GAME loads the "ChoixArme1" scene; QUIT_GAME calls Application.Quit.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {
	
	void START_GAME () {
		Application.LoadLevel ("ChoixArme1");
	}

	void QUIT_GAME () {
		Application.Quit ();
	}
	void Main () {
	}
}
