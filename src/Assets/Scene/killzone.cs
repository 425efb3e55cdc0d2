/*
 * Each time a "Player"-tagged collider enters this trigger, UpPollution with 10 is sent to the
 * object named "Vie".
 */
using UnityEngine;

[System.Serializable]
public class killzone : MonoBehaviour {
	public Vector2 position;
	public GameObject progress_bar;
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "Player"){
			progress_bar.SendMessage("UpPollution",10);
			
		}
	}
	void Main () {
		progress_bar = GameObject.Find ("Vie");}
}
