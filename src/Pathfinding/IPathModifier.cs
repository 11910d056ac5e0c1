using System;
using UnityEngine;

namespace Pathfinding {
	public interface IPathModifier {
		/** Called on the same time as pathfinding threads are run.
		 * This may be used if a component needs to do pathfinding related tasks, which do need to be run async,
		 * but do not fit the standard graph raycast/search functions.
		 */
		void PreProcess (Path p);
	
		/** Called after Pathfinding has completed. All modifiers will get an ApplyOriginal call followed
		 * by an Apply call.
		 * Note that during the ApplyOriginal calls, the modifiers may not assume that this is the only modifier which is about to modify the path,
		 * this may even be called on a FunnelModifier. Due to priorities and a potential MultiTargetPath (where some modifier has to
		 * predict how other paths will be calculated), this modifier cannot know for sure which result that
		 * will be returned. Due to this modifiers may not call Path.AddErrorLog.
		 * Other modifiers will have this called after all ApplyOriginal calls has been done.
		 * @see ModifierData enum
		 */
		void ApplyOriginal (Path p);

		/// <summary>
		/// Main modifier step. source says which kind of data this modifier is given.
		/// </summary>
		void Apply (Path p, ModifierData source);

		/// <summary>
		/// Orders modifiers relative to each other. It has a setter, so the order can change at
		/// runtime.
		/// </summary>
		int Priority 
		{
			get;
			set;
		}
		
		/// <summary>
		/// Data this modifier needs from the path or the modifiers before it.
		/// </summary>
		ModifierData input 
		{
			get;
		}
		
		/** Output of the modifier. Important data which other modifiers can use */
		ModifierData output 
		{
			get;
		}
	}

	/// <summary>
	/// Flags, so values combine with |. Nodes is 3, Vector is 12, Original is 16. All sets every
	/// bit, named or not.
	/// </summary>
	[System.Flags]
	public enum ModifierData {
		/** All sources */
		All = ~0,
		/** StrictNodePath from the Path class */
		StrictNodePath = 1 << 0,
		/** NodePath from the Path class. Note that this includes any modifications made by preceding modifiers. */
		NodePath = 1 << 1,
		/** StrictVectorPath from the Path class */
		StrictVectorPath = 1 << 2,
		/** VectorPath from the Path class. Note that this includes any modifications made by preceding modifiers. */
		VectorPath = 1 << 3,

		Original = 1 << 4,

		/* Nothing */
		None = 0,
		/* Nodes = StrictNodePath | NodePath */
		Nodes = StrictNodePath | NodePath,
		/* Vector = StrictVectorPath | VectorPath */
		Vector = StrictVectorPath | VectorPath,
	}
}
