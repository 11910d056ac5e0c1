/*
 * Outcome of a path search; StartPath sets Error first and switches to Complete only on reaching
 * the end node.
 */
using UnityEngine;

public enum PathCompleteState {
	NotCalculated = 0,
	Error = 1,
	Complete = 2,
	Partial = 3
}
