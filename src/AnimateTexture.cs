using System;
using UnityEngine;

[System.Serializable]
public class AnimateTexture : MonoBehaviour
{
	public int colCount = 4;
	public int rowCount = 4;
	
	public int rowNumber;
	public int colNumber;
	

	public int totalCells = 4;
	public int fps = 10;
	
	public Vector2 offset;
	
	public virtual void  Update (){
		SetSpriteAnimation (colCount , rowCount , rowNumber ,colNumber, totalCells ,fps );
	}

	public virtual void  SetSpriteAnimation ( int colCount ,   int rowCount ,   int rowNumber ,   int colNumber ,   int totalCells ,   int fps  ){
				
		// Calculate index
		int index = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		 
		// Size of every cell
		float sizeX = 1.0f / colCount;
		// colCount and rowCount must be nonzero; with 4 each a cell spans 0.25 of the texture in u
		// and v.
		float sizeY = 1.0f / rowCount;
		Vector2 size = new Vector2(sizeX, sizeY);
		 
		// split into horizontal and vertical index
		int uIndex = index % colCount;
		// Cell index runs row by row: with colCount 4, index 5 gives uIndex 1, vIndex 1.
		int vIndex = index / colCount;
		 
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		offset = new Vector2((uIndex+colNumber) * sizeX, 1.0f - sizeY - (vIndex+rowNumber)*sizeY);
		 
		
		// Reassigned every frame, so changes to rowNumber show on the next Update.
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);	
	}
}
