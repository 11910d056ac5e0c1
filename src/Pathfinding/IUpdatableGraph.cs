using UnityEngine;

namespace Pathfinding {
	public interface IUpdatableGraph {
		/** Update an area of the graph.
		 * Normally this will recalculate a grid of nodes.
		 */
		void UpdateArea (GraphUpdateObject o);
		
		/** Can update graphs during runtime asynchronously */
		void UpdateAreaInit (GraphUpdateObject o);
		
		/// <summary>
		/// Reports which threading mode the given update may use, as listed in
		/// GraphUpdateThreading.
		/// </summary>
		GraphUpdateThreading CanUpdateAsync (GraphUpdateObject o);
	}
}
