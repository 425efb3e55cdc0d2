/*
 * When an "Enemy"-tagged collider enters this trigger, this sends ApplyDammage with TheDammage, 2
 * by default, to that collider's object, as boss1 receives it.
 */
using UnityEngine;



[System.Serializable]
public class munition : MonoBehaviour {

	public int TheDammage=2;
	
	void Start(){
	Debug.Log ("on est dans munition;js");

	}
	void OnTriggerEnter2D(Collider2D hit){




		Debug.Log ("on est dans munition +  collision");

		if (hit.tag=="Enemy") {
			Debug.Log ("on fait des degats");
			hit.transform.SendMessage("ApplyDammage",TheDammage);
			
		}





	}
		
		void Main () {}
	}
