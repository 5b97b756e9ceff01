/*
 * Holds grid dimensions and per-cell colour data, and on start logs the centre of the attached
 * renderer's bounds.
 */
using UnityEngine;

[System.Serializable]
public class GridCell{
	public Color color;
	public bool filling;


	public GridCell(){
		color = Color.white;
	}

}

[System.Serializable]
public class grid : MonoBehaviour {

	public int width;
	public int height;

	public GridCell[,] cells;

	public float cellSize;

	public Renderer bound;

	/// <summary>
	/// The default size is 20 by 20 cells of size 1.
	/// </summary>
	public grid(){
		width = 20;
		height = 20;
		cellSize = 1f;
	}

	// Use this for initialization
	void Start () {
		bound = GetComponent<Renderer>();
		Vector3 pos = bound.bounds.center;
		print(pos);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
