/*
 * Controls the player's weapon. Start plays the music, and pressing F or joystick button 0 fires a
 * half-second burst by showing munition and feu. ArmeChoisie, which Arme1.Switch messages with a
 * temperature, activates one of three weapon visuals and the passageNextlevel exit. It then passes
 * the exit a name that loadLevel.recupere_strinf stores for the exit's pollution change. Main
 * hides all of these objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class arme : MonoBehaviour {

	public AudioSource music;
	public GameObject eco;
	public GameObject neutre;
	public GameObject polluant;
	public GameObject passageNextlevel;
	public GameObject munition;
	public GameObject feu;
	public bool ecochoisi;
	public bool neutrechoisi;
	public bool pulluchoisie;



	// Use this for initialization
	void Start () {
		music.Play ();


		}



	void Update () {
		if(Input.GetKeyDown("f") || Input.GetKeyDown("joystick button 0")){
			Debug.Log ("on lance atak dammage");
			// Each press starts its own coroutine, so a second press within 0.5 s is hidden early
			// by the first coroutine's timer.
			StartCoroutine(AttackDammage());

		}
	}

	
	void ArmeChoisie(int temperature){
				if (temperature == 0) {
						neutre.SetActive (true);
						eco.SetActive (false);
						polluant.SetActive (false);
						passageNextlevel.SetActive (true);
						ecochoisi = false;
						neutrechoisi = true;
						pulluchoisie = false;
			// loadLevel.trouver_objet matches only "eco" and "pollu", so the neutral weapon leaves
			// pollution unchanged at the exit.
			passageNextlevel.SendMessage ("recupere_strinf", "neutre");
				} else if (temperature == -1) {
						neutre.SetActive (false);
						eco.SetActive (true);
						polluant.SetActive (false);
						passageNextlevel.SetActive (true);
						ecochoisi = true;
						neutrechoisi = false;
						pulluchoisie = false;
			passageNextlevel.SendMessage ("recupere_strinf", "eco");

						Debug.Log ("on a filer eco a passagenextlvel");
				} else if (temperature == 1) {
						neutre.SetActive (false);
						eco.SetActive (false);
						polluant.SetActive (true);
						passageNextlevel.SetActive (true);
						ecochoisi = false;
						neutrechoisi = false;
						pulluchoisie = true;
			passageNextlevel.SendMessage ("recupere_strinf", "pollu");

						Debug.Log ("on a filer pollu a passagenextlvel");
				} else {
						// Any temperature other than -1, 0 or 1 hides all three visuals and also
						// the exit.
						neutre.SetActive (false);
						eco.SetActive (false);
						polluant.SetActive (false);
						passageNextlevel.SetActive (false);
						ecochoisi = false;
						neutrechoisi = false;
						pulluchoisie = false;
				}
		}
	
	
	
	
		/// <summary>
		/// munition carries the damage trigger from munition.cs, so enemies can be hit only during
		/// this half second.
		/// </summary>
		IEnumerator AttackDammage(){
		
		Debug.Log ("on est dans attak dammage");
		munition.SetActive (true);
		feu.SetActive (true);
		Debug.Log ("munition true");
		
		yield return new WaitForSeconds (0.5f);
		
		munition.SetActive (false);
		feu.SetActive (false);
		Debug.Log ("munition false");
		
		
		
		
	}


	void MENUUUUUUUUUUUUU(){

		Application.LoadLevel("menu");

	}





	void Main () {
		passageNextlevel.SetActive (false);
		eco.SetActive (false);
		neutre.SetActive (false);
		polluant.SetActive (false);
		feu.SetActive (false);
		munition.SetActive (false);
	}
}
