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
