using UnityEngine;


	[System.Serializable]
	public class BUTON : MonoBehaviour
	{
		void PushButton () {
			GameObject progressbar;
			progressbar = GameObject.Find ("Progress_Bars");
			progressbar.SendMessage ("PutPollutionValue", 10);
		
		}
		void Main ()
		{



			
		}
	}
