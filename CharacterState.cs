/*
 * A serializable enum naming five movement states, from Idle through Jumping.
 */
using System;
using UnityEngine;

[Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
