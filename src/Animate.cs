/*
 * Counts frames to blink the eye sprite on the object tagged EyeTag: at frame 200 its
 * AnimateTexture row becomes 1, and at 530 it returns to 0 and the counter restarts. The first
 * time frame 530 is reached, it also starts a two-second fade of this object's material alpha to
 * 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Animate : MonoBehaviour
{
	public int counter;
	public bool flgAnim = true;
	public AnimateTexture atEyes;
	
	public virtual void  Start (){
		GameObject myEyeObject = GameObject.FindWithTag("EyeTag");
		atEyes = (AnimateTexture) myEyeObject.GetComponent(typeof(AnimateTexture));
	}

	public virtual void  Update (){
		counter ++;
		if(counter == 530){
			atEyes.rowNumber = 0;
			if(flgAnim){
				StartCoroutine (Fade(2, 1));
				flgAnim = false;
			}
			counter = 0;
		}else if(counter == 200)
			atEyes.rowNumber = 1;
		Debug.Log(counter);
	}

	/// <summary>
	/// Setting the count back to zero means the next change to row 1 comes only after another 200
	/// frames.
	/// </summary>
	public virtual void  AngryFace ( object xy  ){
		counter = 0;
	}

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
