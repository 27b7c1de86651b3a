using UnityEngine;

public class Invoke_admob : MonoBehaviour {

	// Use this for initialization
	void Start () {

		AndroidAdMobController.instance.Init("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

		AndroidAdMobController.instance.SetInterstisialsUnitID("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
