using UnityEngine;
using Pathfinding;

/// <summary>
/// Asks the scene's pathfinder for paths.
/// </summary>
public class Seeker : MonoBehaviour {

	/** Hands a new path to AstarPath.active; callback gets it once it is computed */
	public Path StartPath (Vector3 start, Vector3 end, OnPathDelegate callback) {
		Path p = new Path { startPoint = start, endPoint = end, callback = callback };
		AstarPath.active.StartPath (p);
		return p;
	}
}
