using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding {
	/// <summary>
	/// Visits nodes through a callback whose bool result can cut the walk short.
	/// </summary>
	public interface INavmesh {
		void GetNodes (GraphNodeDelegateCancelable del);
	}

	public interface INavmeshHolder {

		/// <summary>
		/// Vertices are stored as integer coordinates.
		/// </summary>
		Int3 GetVertex (int i);

		/** Returns the vertex index for the specified node
		  * and vertex number */
		int GetVertexArrayIndex (int index);

		/** Returns coordinate of the tile specified by tile index */
		void GetTileCoordinates (int tileIndex, out int x, out int z);
	}

	/// <summary>
	/// Overloads add a hint node, hit details and a trace list of crossed nodes.
	/// </summary>
	public interface IRaycastableGraph {
		bool Linecast (Vector3 start, Vector3 end);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);
		bool Linecast (Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
	}
}
