/*
 * Sizes a UI Image from a pollution level. UpPollution and DownPollution add or subtract a value,
 * and Update sets imageVie's width every frame. When the level reaches exactly 100, PollutionMax
 * resets it to 0 and sends UpTemperature with 1 to the "Vietemp" object that Main finds.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PollutionBar : MonoBehaviour {
	public Image imageVie; //в панели на канвасе прости эту фигню для поленения жизней 
	public float maxLife;
	public float actualLife;
	
	
	public bool flagTempUp = false;
	public bool flagTempDown = false;
	public GameObject Temperature;

	public PollutionBar()  {
		maxLife = 100;
		
	}

	
	void UpPollution(int value){ 

		actualLife = actualLife + value;
		}

	void DownPollution(int value){
		actualLife = actualLife - value;
		}

	void PollutionMax(){
		actualLife = 0;
		Temperature.SendMessage("UpTemperature",1);
		}

	
	void Update(){
		// The width is 5 * actualLife / maxLife. For example, a level of 50 out of 100 gives a
		// width of 2.5, and the height stays 0.95.
		imageVie.rectTransform.sizeDelta = new Vector2(5*actualLife/maxLife, 0.95f);
		// Only exact equality triggers the reset, so steps of 10 starting from 0 reach it and
		// other step sizes may pass over 100.
		if(actualLife == 100)
			PollutionMax ();
		}
	void Main () {
		Temperature = GameObject.Find ("Vietemp");
	}
	}
