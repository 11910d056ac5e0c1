/*
 * Right-clicking over this object moves AddMenu to the cursor and points the menu at this base.
 * Any left-button release parks the menu off screen at x 5000.
 */
using UnityEngine;

public class gunBase : MonoBehaviour {

	GameObject GUI;
	public GameObject AddMenu;

	public GameObject aktGun = null;

	int timeOut = 1;

	// Use this for initialization
	void Start () {
		GUI = GameObject.Find("Canvas");
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)) {
			AddMenu.transform.position = new Vector3(5000,0,0);
		}
	}

	void OnMouseOver()
	{
		if(Input.GetMouseButtonUp(1)) {
			AddMenu.transform.position = Input.mousePosition;
			AddMenu.GetComponent<addGunMenu>().gunBase = gameObject;
		}
	}
}
