/*
 * Movement states: idle, walking or running, serializable for the Unity inspector.
 */
using UnityEngine;
[System.Serializable]
public enum HeronStatus
{
	Idle,
	Walking,
	Running
}
