using UnityEngine;

/// <summary>
/// Scrolls a material's main texture through a grid sprite sheet by changing its UV offset and
/// scale every frame.
/// </summary>
public class AnimatedTextureUV : MonoBehaviour {

	public int colCount = 4;
	public int rowCount = 4;
	public int rowNumber;
	public int colNumber;
	public int totalCells = 4;
	public int fps = 10;	
	private Vector2 offset;

	// Update is called once per frame
	void Update () 
	{
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
	}

	/// <summary>
	/// Example with 4x4 cells, fps 10, totalCells 4 and time 0.25s: index is 2, uIndex is 2, vIndex
	/// is 0, size is 0.25, and the offset is (0.5, 0.75).
	/// </summary>
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps)
	{
		
		// Calculate index
		int index = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		float sizeX = 1.0f / colCount;
		// A totalCells of zero throws on the modulo above. A colCount or rowCount of zero makes
		// the size infinite.
		float sizeY = 1.0f / rowCount;
		Vector2 size =  new Vector2(sizeX,sizeY);
		
		// split into horizontal and vertical index
		int uIndex = index % colCount;
		int vIndex = index / colCount ;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float offsetX = (uIndex+colNumber) * size.x; 
		// rowNumber and colNumber shift the start cell. vIndex counts rows down from the top.
		float offsetY = (1.0f - size.y) - (vIndex+rowNumber) * size.y;
		Vector2 offset = new Vector2(offsetX,offsetY);
		
		// Renderer.material makes a per-renderer copy, so other users of the shared material do
		// not animate.
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale  ("_MainTex", size);
	}	

}
