using UnityEngine;

[System.Serializable]
public class dontDestroys : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		// This object persists across scene loads. Unity applies this only to root objects, taking
		// their children with them.
		DontDestroyOnLoad (transform.gameObject);
	}
	void Main () {}
}
