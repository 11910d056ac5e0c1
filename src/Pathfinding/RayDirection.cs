/*
 * Enum of ray directions: up, down, or both at once.
 */
using UnityEngine;

namespace Pathfinding {
	public enum RayDirection {
		Up, Down, Both
	}
}
