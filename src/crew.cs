/*
 * Moves a selected crew member. A right click puts target under the cursor and asks Seeker for a
 * path, OnPathComplete stores it, and Update steers the CharacterController to each waypoint in
 * turn.
 */
using UnityEngine;

public class crew : MonoBehaviour {

	public Transform target;
	private Seeker seeker;
	private Pathfinding.Path path;
	private int currentWaypoint;
	CharacterController characterController;
	public Camera mainCamera;

	private float lastWayPointDis;
	private float maxWaypointDis = 3;
	private float speed = 3.3f;


	void Start () {

		seeker = GetComponent<Seeker> ();
		characterController = GetComponent<CharacterController> ();
	}

	/// <summary>
	/// This is the callback given to StartPath. A failed path leaves any earlier path in place.
	/// </summary>
	void OnPathComplete (Pathfinding.Path p) {
		if(!p.error)
		{
			path = p;
			currentWaypoint = 0;
		}
		else {
			Debug.Log(p.error);
		}
	}
	void Update () {

		if(GetComponent<select>().selected && Input.GetMouseButtonDown(1)) {
			
			target.position = new Vector3(0,0,0);
			target.position = ScreenToWorld(Input.mousePosition);
			
			seeker.StartPath (transform.position, target.position, OnPathComplete);
		}
		
		if(path == null) {
			return;
		}
		
		// Past the last waypoint, Update returns before moving, so the unit stops.
		if(currentWaypoint >= path.vectorPath.Count)
			return;

		Debug.Log (Vector3.Distance(transform.position, path.vectorPath[currentWaypoint]) - lastWayPointDis);

		Vector3 dir = (path.vectorPath[currentWaypoint] - transform.position).normalized;
		// SimpleMove takes units per second.
		dir = dir * speed;		
		characterController.SimpleMove (dir);	
		
		// A waypoint counts as reached within maxWaypointDis, which is 3 units.
		if (Vector3.Distance (transform.position, path.vectorPath [currentWaypoint]) < maxWaypointDis) {
			currentWaypoint++;
		} 
		else if (Vector3.Distance (transform.position, path.vectorPath [currentWaypoint]) - lastWayPointDis > 0.6) {
			transform.position = new Vector3(path.vectorPath[currentWaypoint].x,transform.position.y,path.vectorPath[currentWaypoint].z);
			currentWaypoint++;
		}
		
		if (currentWaypoint < path.vectorPath.Count)
			lastWayPointDis = Vector3.Distance (transform.position, path.vectorPath [currentWaypoint]);
	}

	Vector3 ScreenToWorld(Vector2 screenPos){
		Ray mouseRay = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hit;
		if (Physics.Raycast (mouseRay, out hit)) {
			return hit.point;
		} else {
			// When no collider is hit, the ray is carried down to the plane y = 0. t solves
			// origin.y + t * direction.y = 0.
			float t = -mouseRay.origin.y/mouseRay.direction.y;
			return mouseRay.GetPoint(t);
		}
	}
}
