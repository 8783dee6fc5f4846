/*
 * Fades this object's material alpha over two seconds: the F key fades toward 0 and the G key
 * toward 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class KeyFader : MonoBehaviour
{
	public virtual void  Update (){
		if(Input.GetKeyDown(KeyCode.F))
			StartCoroutine (Fade(2, 0));
		if(Input.GetKeyDown(KeyCode.G))
			StartCoroutine (Fade(2, 1));	
	}

	/// <summary>
	/// Blends from the alpha read at the start, advancing t by deltaTime divided by time so the
	/// blend lasts about time seconds. The assignment after the loop sets the exact target, because
	/// the last step of the loop can stop short of it.
	/// </summary>
	public virtual System.Collections.IEnumerator  Fade ( float time , float targetAlpha  ){
		   
        float t = 0;
        float currentAlpha = renderer.material.color.a;
         
        while (t <= 1){
             
            float newAlpha = Mathf.Lerp(currentAlpha, targetAlpha, t);
            Color col = renderer.material.color;
            col.a = newAlpha;
            renderer.material.color = col;
             
            t += Time.deltaTime / time;
            yield return null;
        }
         
		Color  tmp = renderer.material.color;
		tmp.a = targetAlpha;
		renderer.material.color = tmp;         
    }
}
