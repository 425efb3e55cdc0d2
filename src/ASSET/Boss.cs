/*
 * Makes the boss object blink while a "Player"-tagged collider stays inside this trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Boss : MonoBehaviour {
	public GameObject boss;
	public GUISkin LabelSkin;
	public bool dedans=false;

	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "Player"){
			dedans=true;
			StartCoroutine (clignot());
			
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.tag == "Player"){
			dedans=false;
			
		}
	}
		
	/// <summary>
	/// dedans is checked only after a full two-second cycle, so after the player leaves, the
	/// blinking stops with boss active. Each entry starts another coroutine.
	/// </summary>
	IEnumerator clignot(){
		while(dedans==true){
			boss.SetActive(false); 
			yield return new WaitForSeconds(1);
			boss.SetActive(true);
			yield return new WaitForSeconds(1);
		}
	}
		
	
		
	void Main () {}
	}
