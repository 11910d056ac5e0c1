using UnityEngine;

public class cameraControler : MonoBehaviour {

	//Variablen fuer die KameraWeite
	public float maxCamHeigt;
	public float minCamHeigt;
	public float minCamX;
	public float minCamY;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Zoommen
		if(Input.GetAxis("Mouse ScrollWheel") >= 0){
			// Forward scroll lowers the camera by 15 units per scroll unit. The limit is checked
			// before moving, so y can end one step past it.
			if(transform.position.y >= minCamHeigt){
				transform.position += new Vector3(0,Input.GetAxis("Mouse ScrollWheel")*-15,0);
			}
		}
		
		if(Input.GetAxis("Mouse ScrollWheel") <= 0){
			if(transform.position.y <= maxCamHeigt){
				transform.position += new Vector3(0,Input.GetAxis("Mouse ScrollWheel")*-15,0);
			}
			
		}
		
		//Schwenk nach Links
		if(Input.mousePosition.x <= 15 && transform.position.x < 50)
		{
			// Subtracting (-2,0,0) adds 2 on x. Panning stops near x 50 and -50 and z 20 and -20.
			transform.position -= new Vector3(-2,0,0);
		}
		
		//Schwenk nach Rechts
		else if(Input.mousePosition.x >= Screen.width - 15)
		{
			if(transform.position.x > -50 ){
				transform.position -= new Vector3(2,0,0);
			}
		}
		
		
		//Schwenk vor
		if(Input.mousePosition.y <= 15 && transform.position.z < 20)
		{
			transform.position -= new Vector3(0,0,-2);
		}
		
		//Schwenk zurück
		else if(Input.mousePosition.y >= Screen.height - 15)
		{
			if(transform.position.z > -20 ){
				transform.position -= new Vector3(0,0,2);
			}
		}
	}
}
