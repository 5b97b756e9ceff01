/*
 * Moves the player square one unit per arrow key at most every seventh frame, clamps it to the
 * board, records turn positions, and builds home cells on tiles.
 */
using UnityEngine;

[System.Serializable]
public class squre : MonoBehaviour {

	public GameObject square;
	public GameObject home;
	public string lastKey;
	public string currKey;
	public int count;
	public tilescript ts;
	public basescript bs;
	public float startX;
	public float startY;
	public UnityScript.Lang.Array array;
	public GameObject[,] cells;

	public int columns;
	public int rows;
	public squre(){
	array = new UnityScript.Lang.Array();
	this.columns=16;
	this.rows=10;
	}
	// Use this for initialization
	void Start() {
		print(bs.rows);
		this.currKey="start";
		this.count=0;
		this.cells = new GameObject[columns,rows];
		}

	// Update is called once per frame
	void Update () {

		Vector3 pos=transform.position;

		this.count=this.count+1;

		// When several keys are held, up wins, then down, left and right, because only the first
		// matching branch runs.
		if(count >= 7){

		if (Input.GetKey("up")){
			this.lastKey="up";
			pos.y = pos.y+1;
			count=0;
			}else if (Input.GetKey("down")){
			this.lastKey="down";
			pos.y = pos.y-1;
			count=0;
			}else if (Input.GetKey("left")){
			this.lastKey="left";
			pos.x = pos.x-1;
			count=0;
		}else if (Input.GetKey("right")){
			this.lastKey="right";
			pos.x = pos.x+1;
			count=0;
		}

		// For half-offset positions, a step to x=-0.5 is pushed back to 0.5, keeping x within
		// 0.5..15.5 and y within -9.5..-0.5.
		if(pos.x == -0.5f) pos.x = pos.x+1;
		if(pos.x == 16.5f) pos.x = pos.x-1;
		if(pos.y == 0.5f) pos.y = pos.y-1;
		if(pos.y == -10.5f) pos.y = pos.y+1;
			
			// A position is pushed only when the key differs from the previous move, so only turns
			// are recorded.
			if(this.lastKey != this.currKey){
				array.Push(pos);
			}
			this.currKey=this.lastKey;
			transform.position = pos;
		}
	}
	 
	
	void OnTriggerEnter2D(Collider2D hit){
	if (hit.gameObject.tag == "tile") {
			bs.makeHome(square.transform.position);
		}
	if (hit.gameObject.tag == "wall") {
			print("hit wall");
		}
	if (hit.gameObject.tag == "enemy") {
			print("hit enemy");
		// Touching an enemy sends the square back to startX, startY and keeps its z.
		Vector3 reset = this.transform.position;
		reset.x = this.startX;
		reset.y = this.startY;
		this.transform.position = reset;
		}
	}

	void turnCorners(){
		
	}
}
