/*
 * A serializable enum of four named options, stored as integer values.
 */
using System;
using UnityEngine;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
