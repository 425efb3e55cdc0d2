/*
 * Draws the static pieces count as a black "score : N" label in the top-left corner, using
 * LabelSkin.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {

	[System.NonSerialized]
	public static int pieces = 0;
	public GUISkin LabelSkin;


 	void OnGUI(){
		GUI.skin = LabelSkin;
		
		GUI.color = Color.black; 
		GUI.Label(new Rect(10,5,300,50),"score : " + pieces);

	}
	
	void Main () {
	}


}
