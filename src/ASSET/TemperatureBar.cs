/*
 * Shows a temperature level as a UI Image's width, starting at 25 out of 100. UpTemperature and
 * DownTemperature move the level by one degree and raise a flag. OnGUI shows that flag as a "+
 * 1°C" or "- 1°C" label near the top of the screen. Update resizes the image and starts waitforit
 * every frame, which clears a flag about three seconds after it was set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class TemperatureBar : MonoBehaviour {
	public Image imageVie; //в панели на канвасе прости эту фигню для поленения жизней 
	public float maxLife;
	public float actualLife;
	
	
	public bool flagTempUp = false;
	public bool flagTempDown = false;


	public GUISkin LabelSkin;
	public GUIStyle customGuiStyle1;
	public GUIStyle customGuiStyle2;

	/// <summary>
	/// With these defaults the bar starts a quarter full: 5 * 25 / 100 = 1.25 wide. Values set in
	/// the Inspector replace them after construction.
	/// </summary>
	public TemperatureBar()  {
		maxLife = 100;
		actualLife = 25;
		
	}
	
	void OnGUI(){
		if (flagTempUp == true) {
			GUI.Label (new Rect (Screen.width/1.8f, Screen.height/40, 100, 20), "+ 1°C", customGuiStyle1);
		}
		if (flagTempDown == true) {
			GUI.Label (new Rect (Screen.width/1.8f, Screen.height/40, 100, 40), "- 1°C", customGuiStyle2);
		}
	}
	
	/// <summary>
	/// One instance starts every frame, so the earliest instance that sees a flag clears it. The
	/// down flag is only reached after the up flag's wait, when both are set.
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


	void UpTemperature(){ 
		actualLife++;
		flagTempUp = true;}

	void DownTemperature(){ 
		actualLife--;
		flagTempDown = true;
		}
	
		void Update(){
		imageVie.rectTransform.sizeDelta = new Vector2(5*actualLife/maxLife, 0.95f);
		StartCoroutine(waitforit());
				}
		
		void Main () {}
	}
