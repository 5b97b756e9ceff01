/*
 * Spawns a prefab at a grid position, writes it into the linked tilescript's cell table, and tags
 * it enemy_base so it differs from the player's home cells.
 */
using UnityEngine;

[System.Serializable]
public class enemybasescript : MonoBehaviour {

	public GameObject prefab;
	public GameObject[,] cells;

	public float rows;
	public float columns;

	public tilescript ts;

	// Use this for initialization
	void Start () {
	rows = 7;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public  void makeHome(Vector3 pos){
	    ts.cells[(int)pos.x,(int)-pos.y] = (GameObject) Instantiate(prefab, new Vector3(pos.x,pos.y,0), Quaternion.identity);
		ts.cells[(int)pos.x,(int)-pos.y].layer = 2;
		ts.cells[(int)pos.x,(int)-pos.y].tag = "enemy_base";
	}

}
