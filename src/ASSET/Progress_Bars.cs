/*
 * Keeps pollution and temperature as plain numbers that change through message handlers. When
 * pollution is exactly 100, PollutionMax resets it to 0 and adds one degree. A temperature change
 * raises a flag, and OnGUI shows "+ 1°C" or "- 1°C" at a fixed pixel position while that flag is
 * set. Update starts waitforit every frame to clear the flags after a delay.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class Progress_Bars : MonoBehaviour {



	public float pollutionValue;
	public float temperatureValue;
	public bool flagTempUp = false;
	public bool flagTempDown = false;
	public GUISkin LabelSkin;
	public GUIStyle customGuiStyle1;
	public GUIStyle customGuiStyle2;

	void OnGUI(){
		if (flagTempUp == true) {
			GUI.Label (new Rect (610, 50, 100, 20), "+ 1°C", customGuiStyle1);
				}
		if (flagTempDown == true) {
			GUI.Label (new Rect (610, 50, 100, 40), "- 1°C", customGuiStyle2);
		}
	}

	/// <summary>
	/// A new instance starts every frame, so many wait at once. The first to see a flag clears it
	/// about three seconds after the change. If both flags are set, the down flag waits behind the
	/// up flag's three seconds.
	/// </summary>
	IEnumerator waitforit(){
				
		if(flagTempUp == true)  {
			yield return new WaitForSeconds(3);
			flagTempUp = false;
		}
		if(flagTempDown == true)  {
			yield return new WaitForSeconds(3);
			flagTempDown = false;
		}
	}


	void UpPollution(int value){ 
		pollutionValue = pollutionValue + value;}

	void UpTemperature(){ 
		temperatureValue++;
		flagTempUp = true;}

	void DownTemperature(){ 
		temperatureValue--;
		flagTempDown = true;}

	void DownPollution(int value){
		pollutionValue = pollutionValue - value;}

	void PollutionMax(){
		pollutionValue = 0;
		UpTemperature ();
		}

	
	void Update(){
		// Checked before waitforit starts, so the extra degree from a wrap raises flagTempUp in
		// the same frame.
		if(pollutionValue == 100)
			PollutionMax ();
		StartCoroutine(waitforit());
		}
		
		void Main () {}
	}
