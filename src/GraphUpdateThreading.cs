using UnityEngine;

public enum GraphUpdateThreading {
	/** This graph should be updated on the Unity thread.
	 * This disables the threading and can reduce performance in \a large scans */
	UnityThread,

	/** This graph can be updated on a separate thread.
	  * This can increase performance, but is not threadsafe (because Unity's API is not very thread safe). */
	SeparateThread,

	/** This graph should be updated on a separate thread.
	  * When this update is done, UpdateAreaInit will be called on the Unity thread
	  * and then UpdateArea will be called again to update the whole area.
	  */
	SeparateAndUnityInit
}

/** Mode for drawing debug information */
public enum GraphDebugMode {
	/// <summary>
	/// G is the cost so far, H the heuristic estimate, F their sum.
	/// </summary>
	Areas, G, H, F, Penalty, Connections, Tags
}
