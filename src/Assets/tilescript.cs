/*
 * Builds a columns by rows board of trigger tiles, then scatters numcoins coins over random cells
 * and marks them in coinloc.
 */
using UnityEngine;

[System.Serializable]
public class tilescript : MonoBehaviour {

	public GameObject prefab;
	public GameObject[,] cells;

	public GameObject coin;
	public int numcoins;
	public GameObject c;
	public float rows;
	public float columns;
	
	public int[,] coinloc;
	// Use this for initialization
	void Start () {
		this.cells = new GameObject[(int)columns, (int)rows];
		this.coinloc = new int[(int)columns,(int)rows];
		
		int i = 0;
		int j = 0;
		
		// Cell [i,j] is centred at (i+0.5, -j-0.5), so [0,0] sits at (0.5,-0.5) and rows run
		// downward.
		for (i = 0; i < columns; i += 1) {
			for (j = 0; j < rows; j += 1) {
				this.cells[i,j] = (GameObject) Instantiate(prefab, new Vector3(i+0.5f,-j-0.5f,0), Quaternion.identity);
				this.cells[i,j].layer = 3;
				this.addCollider(this.cells[i,j]);
				this.cells[i,j].tag = "tile";
				this.coinloc[i,j]=0;
			}
		}
		int x;
		int y;
		
		// Random cells can repeat, so two coins may share a cell, leaving fewer than numcoins
		// cells marked.
		for (i = 0; i < this.numcoins; i += 1) {
			x=(int)Random.Range(0,columns);
			y=(int)Random.Range(0,rows);
			this.c = (GameObject) Instantiate(coin, new Vector3(cells[x,y].transform.position.x,cells[x,y].transform.position.y,0), Quaternion.identity); 
			this.coinloc[x,y] = 1;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Each tile gets a trigger box collider and a zero-gravity Rigidbody2D so trigger events fire
	/// when other colliders enter it.
	/// </summary>
	public virtual void addCollider(GameObject tile){
		tile.AddComponent<BoxCollider2D>();
		tile.GetComponent<Collider2D>().isTrigger=true;
		
		tile.AddComponent<Rigidbody2D>();
		tile.GetComponent<Rigidbody2D>().mass=0;
		tile.GetComponent<Rigidbody2D>().gravityScale=0;
		
	}
	
	
	
	
	

	void  OnTriggerEnter2D(Collider2D hit){
	}
}
