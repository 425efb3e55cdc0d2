using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component adds no behaviour.
/// </summary>
[System.Serializable]
public class garderarme : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Main(){}
}
