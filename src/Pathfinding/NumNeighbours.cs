/*
 * Node callback delegates, one of them returning bool, and the choice of four or eight neighbours.
 */
using UnityEngine;
using Pathfinding;

namespace Pathfinding {
	public delegate void GraphNodeDelegate (GraphNode node);
	public delegate bool GraphNodeDelegateCancelable (GraphNode node);
	
	public enum NumNeighbours {
		Four = 0,
		Eight = 1,
	}
}
