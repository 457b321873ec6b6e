/*
 * Each frame, turns this object so its forward axis faces cameraTransform.
 */
using System;
using UnityEngine;

[Serializable]
public class followCamera : MonoBehaviour
{
	public Transform cameraTransform;

	public virtual void Update()
	{
		transform.LookAt(cameraTransform);
	}
}
