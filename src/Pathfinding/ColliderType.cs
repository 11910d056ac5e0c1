/*
 * Declares the path callback delegate and a three-value collider shape enum with explicit numbers.
 */
using System;
using UnityEngine;

/** Delegate for path callbacks */
public delegate void OnPathDelegate (Pathfinding.Path p);

namespace Pathfinding {
	public enum ColliderType {
		Sphere = 0,
		Capsule = 1,
		Ray = 2
	}
}
