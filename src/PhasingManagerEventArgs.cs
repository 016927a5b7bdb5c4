/*
 * Event data for a phase change: slider drag state, the previous and current phase, and a target
 * position.
 */
using UnityEngine;

public struct PhasingManagerEventArgs {
	public bool isSliderDragging;
	public int lastPhase;
	public int currentPhase;
	public Vector3 newObjTargetPosition;
}
