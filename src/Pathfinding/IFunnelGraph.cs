using UnityEngine;
using System.Collections.Generic;
using Pathfinding;

namespace Pathfinding {
	/// <summary>
	/// Implemented by graphs that can give left and right portal edges for funnel path smoothing.
	/// </summary>
	public interface IFunnelGraph {

		/** Calculates a funnel portal list for the specified nodes */
		void BuildFunnelCorridor (List<GraphNode> path,
			int sIndex, int eIndex,
			List<Vector3> left, List<Vector3> right
			);
			
		/** Adds a single node to a funnel portal list for the specified (node, previous) */
		void AddPortal (GraphNode n1, GraphNode n2, 
			List<Vector3> left, List<Vector3> right
		);
		
	}
}

/// <summary>
/// Two kinds of change: a connection, or a modified node.
/// </summary>
public enum ConnectionType {
	Connection,
	ModifyNode
}
