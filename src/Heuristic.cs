/*
 * Enum of four heuristic options, numbered from zero in declaration order.
 */
using UnityEngine;
using Pathfinding;

public enum Heuristic {
	Manhattan,
	DiagonalManhattan,
	Euclidean,
	None
}
