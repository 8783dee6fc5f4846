/*
 * Turns this object every frame to face the target transform.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraLookAt : MonoBehaviour
{
	public Transform target;
	
	public virtual void  Update (){
		transform.LookAt(target);
	}
}
