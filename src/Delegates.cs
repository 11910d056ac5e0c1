/*
 * Delegate signatures for callbacks that receive a graph node, a graph, the pathfinder, or a path.
 */
using UnityEngine;

public delegate void NodeDelegate (Pathfinding.GraphNode node);

public delegate void OnGraphDelegate (Pathfinding.NavGraph graph);

public delegate void OnScanDelegate (AstarPath script);

public delegate Vector3[] GetNextTargetDelegate (Pathfinding.Path p, Vector3 currentPosition);
