/*
 * Interface with a single method, OnEnterPool, that implementing objects must provide.
 */
using UnityEngine;

namespace Pathfinding.Util {
	public interface IAstarPooledObject {
		void OnEnterPool ();
	}
}
