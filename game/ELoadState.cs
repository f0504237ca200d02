/*
 * Load progress of a node: not started, in progress, or finished.
 */
using UnityEngine;

internal enum ELoadState
{
	None,
	Loading,
	Loaded
}
