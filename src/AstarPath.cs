using System;
using System.Collections.Generic;
using Pathfinding;
using Pathfinding.Util;
using UnityEngine;

/** Callback for scan status updates. \astarpro */
public delegate void OnScanStatus (Progress progress);

/// <summary>
/// The scene's pathfinder. It builds its grid when it wakes and computes each path that it is
/// handed by A*; its Update returns the computed paths to their callbacks, in the order they were
/// started.
/// </summary>
public class AstarPath : MonoBehaviour {
	public static AstarPath active;

	public NavGraph graph = new NavGraph ();

	private LockFreeStack returnQueue = new LockFreeStack ();

	void Awake () {
		active = this;
		graph.Scan ();
	}

	void Update () {
		var paths = new List<Path> ();
		// PopAll gives the paths last first.
		for (Path p = returnQueue.PopAll (); p != null; p = p.next) {
			paths.Insert (0, p);
		}
		foreach (Path p in paths) {
			p.state = PathState.Returned;
			p.callback (p);
		}
	}

	/** Computes p from the walkable node nearest its start to the node nearest its end; it returns in the next Update */
	public void StartPath (Path p) {
		p.state = PathState.PathQueue;
		GraphNode start = graph.GetNearest (p.startPoint, true);
		GraphNode end = graph.GetNearest (p.endPoint, false);
		p.state = PathState.Processing;
		p.CompleteState = PathCompleteState.Error;
		var cost = new Dictionary<GraphNode, float> { { start, 0 } };
		var cameFrom = new Dictionary<GraphNode, GraphNode> ();
		var open = new PriorityQueue<GraphNode, float> ();
		open.Enqueue (start, 0);
		while (open.Count > 0) {
			GraphNode node = open.Dequeue ();
			if (node == end) {
				for (; node != null; node = cameFrom.GetValueOrDefault (node)) {
					p.vectorPath.Insert (0, node.position);
				}
				p.CompleteState = PathCompleteState.Complete;
				break;
			}
			foreach (GraphNode other in node.connections) {
				float g = cost[node] + Vector3.Distance (node.position, other.position);
				if (other.walkable && (!cost.ContainsKey (other) || g < cost[other])) {
					cost[other] = g;
					cameFrom[other] = node;
					open.Enqueue (other, g + Vector3.Distance (other.position, end.position));
				}
			}
		}
		p.state = PathState.ReturnQueue;
		returnQueue.Push (p);
	}
}
