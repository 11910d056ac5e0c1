using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public delegate void OnVoidDelegate ();

/// <summary>
/// Stages in the order a path passes through them. Ascending values allow ordered comparisons.
/// </summary>
public enum PathState {

	Created 			= 0,
	PathQueue			= 1,
	Processing			= 2,
	ReturnQueue			= 3,
	Returned			= 4
}

namespace Pathfinding {
	/// <summary>
	/// A path from startPoint to endPoint. It passes through the stages of PathState, and callback
	/// gets it once it has returned.
	/// </summary>
	public class Path {
		public Vector3 startPoint;
		public Vector3 endPoint;
		public OnPathDelegate callback;
		public PathState state;
		public PathCompleteState CompleteState;

		/** The positions of the nodes that the path runs through */
		public List<Vector3> vectorPath = new List<Vector3> ();

		/** The next path on a LockFreeStack */
		public Path next;

		public bool error { get { return CompleteState == PathCompleteState.Error; } }
	}
}
