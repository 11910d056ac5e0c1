using UnityEngine;
using Pathfinding;

/** Number of threads to use for path calculation.
  * Using multithreading can increase performance if you are using many paths
  * and have a processor with multiple cores.
  * This value is ignored in the web player and when multithreading is disabled on
  * the device. Some devices
  * are hardcoded to override this value, such as IPhone which is always hardcoded to use
  * one separate thread for pathfinding.
  *
  * If you set something different from none at runtime, a thread or threads will automatically be started if that wasn't
  * done already. You should prefer to set this from the editor, because that made it possible to prestart threads
  * and other multithreading related stuff at game start when that is more appropriate.
  *
  * \see \astarpro
  */
public enum ThreadCount {
	/** Use one thread less than logical cores in the processor number, but at least one */
	AutomaticLowLoad 	= -1,
	/** Use an automatic number of threads calculated from the hardware, the application will try to leave
	  * one core free unless the game is running in a single thread.
	  */
	AutomaticHighLoad 	= -2,
	/** Do not use any multithreading, everything will be calculated in the Unity thread. This is the old (3.0 version) behaviour. */
	None 				= 0,
	/** Use one additional thread to do the calculations. */
	One 				= 1,
	/// <summary>
	/// Positive values equal the number of threads, so (int)Four is 4. Only negative values are
	/// worked out from the hardware. AutomaticLowLoad uses three threads on four logical cores, and
	/// still one on a single core.
	/// </summary>
	Two 				= 2,
	Three 				= 3,
	Four 				= 4,
	Five				= 5,
	Six 				= 6,
	Seven				= 7,
	Eight				= 8,
}

/** How much logging is done to Debug.Log.
  * \see AstarPath.logPathResults
  */
public enum PathLog {
	/** Will not print anything. */
	None,
	/** Will print debug information about paths that are being calculated.
	  * This will print quite a lot of text. */
	Normal,
	/** Will print information about pathfinding events which could be interesting to look at if pathfinding performance is bad.
	  * This will print quite a lot of text. */
	Heavy,
	/** Will show in-game information for various pathfinding events. This is good for testing purposes.
	  * This has similar performance effects as 'Heavy', but doesn't print to the console. */
	InGame,
	/** Will print information about errors that have occured to the console. Low performance impact. */
	OnlyErrors,
}
