/*
 * A boss with 50 health that fires in cycles. The Start coroutine toggles active forever, and
 * Update copies active onto the four bullet objects each frame. ApplyDammage, which munition
 * messages, lowers vie. Once vie is at or below 0, Dead waits 3 s, loads levelName and destroys
 * goutte and the boss.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class boss1 : MonoBehaviour {
	public GameObject goutte;
	public string levelName;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public bool active;
	public int vie;

	public boss1(){
		vie=50;
	}

	IEnumerator Start()
	{
		// After the first 3 s the bullets are on for 1 s and then off for 4 s, because the 1 s
		// wait and the next loop's 3 s wait both pass with active false.
		while(true){

			yield return new WaitForSeconds(3);
			active=true;
					yield return new WaitForSeconds(1);
			active=false;
						yield return new WaitForSeconds(1);
		}
	}

	// Update is called once per frame
	void Update () {
		// The check uses <= so that overshoot still counts: 50 health with munition's default
		// damage of 2 reaches 0 after 25 hits.
		if (vie<=0){
			StartCoroutine(Dead());
		}

		if (active==true) {
			bullet1.SetActive(true);
			bullet2.SetActive(true);
			bullet3.SetActive(true);
			bullet4.SetActive(true);

		} else {
			bullet1.SetActive(false);
			bullet2.SetActive(false);
			bullet3.SetActive(false);
			bullet4.SetActive(false);
			
		}

		
}
	
	
	
	void ApplyDammage(int TheDammage){
		
		Debug.Log("on prend des dammages");
		vie=vie-TheDammage;
		
		
	}




	IEnumerator Dead(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel(levelName);
		Destroy(goutte);
		Destroy(gameObject);
		
	}

	void Main(){
		// goutte is found by the name "goutte" and destroyed along with the boss in Dead.
		goutte=GameObject.Find("goutte");
		active = false;
	}

}
