/*
 * PushButton finds the object named "Progress_Bars" and sends it UpPollution with 10.
 */
using UnityEngine;


	[System.Serializable]
	public class BUTON : MonoBehaviour
	{
		void PushButton () {
			GameObject progressbar = GameObject.Find ("Progress_Bars");
			progressbar.SendMessage ("UpPollution", 10);
		
		}
		void Main ()
		{



			
		}
	}
