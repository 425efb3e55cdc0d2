/*
 * Lets the player swap a weapon on display with the weapon they hold, and shows its details. The
 * trigger callbacks set dedans while a "Player"-tagged collider overlaps the object. Update calls
 * Switch when E or joystick button 2 is pressed, but only while dedans is true. Switch swaps tags
 * and positions with the object tagged "armactuelle" and sends this weapon's temperature to
 * goutte. OnGUI draws either the held weapon's name or a stats panel, placed by GetPos according
 * to the Pos1, Pos2 or Pos3 tag.
 */
using UnityEngine;

[System.Serializable]
public class Arme1 : MonoBehaviour {
	

	public GUISkin LabelSkin;
	public bool dedans=false;
	public bool armactuelle;
	public string arme;
	public string description;
	public int degats;
	public int temperature;
	public string pollution;
	public GameObject goutte;


	void Update(){
		
		if(Input.GetKeyDown("e") || Input.GetKeyDown("joystick button 2")){
			if(dedans==true ){
				Switch();
			}
			}
	}

	void Switch(){
		GameObject other = GameObject.FindWithTag ("armactuelle");
		// The tags are swapped through temptag. If this weapon was tagged "Pos2", it becomes
		// "armactuelle" and the previous weapon takes "Pos2", so that weapon now shows in slot 2's
		// panel.
		string temptag = tag;
		tag = "armactuelle"; // flag tag accordingly
		other.tag = temptag;
		
		var tempPos = transform.position;
		// switch transforms
		transform.position = other.transform.position;
		other.transform.position = tempPos;
		// The message name matches arme.ArmeChoisie, which maps 0, -1 and 1 to the neutral, eco
		// and polluting weapon.
		goutte.transform.SendMessage("ArmeChoisie",temperature);




	}

	/// <summary>
	/// Any tag other than Pos1 to Pos3, including "armactuelle", returns 0, and OnGUI then draws no
	/// panel.
	/// </summary>
	int GetPos(){


		if (this.tag == "Pos1") {
						return 1;  
				} else if (this.tag == "Pos2") {
						return 2;
				} else if (this.tag == "Pos3") {
						return 3;  
				} else {
						return 0;
				}

	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "Player"){
			dedans=true;

		}
	}
	void OnTriggerExit2D(Collider2D other){
	if(other.tag == "Player"){
			dedans=false;
		
		}
		}


	
	void OnGUI(){


		string temp="0";


		// The held weapon is checked first, so it only ever shows its name box at the bottom
		// right, even while the player stands in its trigger.
		if(this.tag=="armactuelle"){
			GUI.BeginGroup (new Rect (Screen.width/1.3f, Screen.height/1.1f, 300, 300));
			GUI.Box  (new Rect (0, 0,  140,25), ""+this.arme);
			GUI.EndGroup ();
		}
		
		else if (dedans ==true && GetPos()==1){
			// Slot panels are placed by screen fractions. On a 1920-pixel-wide screen, slots 1, 2
			// and 3 start at 60, about 492 and about 1067 pixels.
			GUI.BeginGroup (new Rect (Screen.width/32, Screen.height/2.3f, 300, 300));
			GUI.Box  (new Rect (0, 0,  300,55), this.arme+": \n"+this.description+"\nPrendre \'E\'");
			GUI.EndGroup ();
			GUI.BeginGroup (new Rect (Screen.width/6, Screen.height/1.7f, 300, 300));
			temp=null;
			// A degats value of 1 to 4 becomes that many '+' signs; any other value leaves temp as
			// set before.
			if (this.degats==1){temp="+";}
			else if (this.degats==2){temp="++";}
			else if (this.degats==3){temp="+++";}
			else if (this.degats==4){temp="++++";}
			GUI.Box  (new Rect (0, 0,  140,80), "Degats: "+temp+"\n\nTemperature: "+this.temperature+"°C\n\nPollution: "+this.pollution);
			GUI.EndGroup ();

			
		}

		else if (dedans ==true && GetPos()==2){
			GUI.BeginGroup (new Rect (Screen.width/3.9f, Screen.height/2.3f, 300, 300));
			GUI.Box  (new Rect (0, 0,  300,55), this.arme+": \n"+this.description+"\nPrendre \'E\'");
			GUI.EndGroup ();
			GUI.BeginGroup (new Rect (Screen.width/2.5f, Screen.height/1.7f, 300, 300));
			if (this.degats==1){temp="+";}
			else if (this.degats==2){temp="++";}
			else if (this.degats==3){temp="+++";}
			else if (this.degats==4){temp="++++";}
			GUI.Box  (new Rect (0, 0,  140,80), "Degats: "+temp+"\n\nTemperature: "+this.temperature+"°C\n\nPollution: "+this.pollution);
			GUI.EndGroup ();
			
		}


		else if (dedans ==true  && GetPos()==3){
				
				
				GUI.BeginGroup (new Rect (Screen.width/1.8f, Screen.height/2.3f, 300, 300));
				GUI.Box  (new Rect (0, 0,  300,40), this.arme+": \n"+this.description+"\nPrendre \'E\'");
				GUI.EndGroup ();
				GUI.BeginGroup (new Rect (Screen.width/1.45f, Screen.height/1.7f, 300, 300));
				if (this.degats==1){temp="+";}
				else if (this.degats==2){temp="++";}
				else if (this.degats==3){temp="+++";}
				else if (this.degats==4){temp="++++";}
				GUI.Box  (new Rect (0, 0,  140,80), "Degats: "+temp+"\n\nTemperature: +"+this.temperature+"°C\n\nPollution: "+this.pollution);
				GUI.EndGroup ();



		}
	}

	void Main () {
		
		// The looked-up "Player" object is the receiver of the ArmeChoisie message sent in Switch.
		goutte = GameObject.FindWithTag("Player");

}





}
