using UnityEngine;

public class StageSelect2 : MonoBehaviour {

	public void OnButtonClicked()
	{
		// Uses the older synchronous loader, unlike the other buttons, which load asynchronously.
		Application.LoadLevel ("StageSelect2");

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
