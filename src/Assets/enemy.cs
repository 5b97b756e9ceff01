/*
 * Steps the enemy one unit toward the object named Square every fifteenth frame, along the axis
 * with the larger gap, and claims tiles it touches for the enemy base.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy : MonoBehaviour {


	public GameObject d;
	public float dist;
	public int dir;

	public int count;

	// Use this for initialization
	void Start () {
		count = 0;
	
	}
	public enemybasescript ebs;
	// Update is called once per frame
	void Update () {
		count++;
		if(count==15){
		
	int xDir=1;
	int yDir=1;

	float endX= GameObject.Find("Square").transform.position.x;
	float endY= GameObject.Find("Square").transform.position.y;

	if(this.transform.position.x > endX)
	xDir=-1;

	if(this.transform.position.y > endY)
	yDir=-1;

	// Ties go to the y axis: from (0,0) toward (3,-3), the gaps are equal, so the enemy moves down
	// to (0,-1).
	if(Mathf.Abs(endX- this.transform.position.x) > Mathf.Abs(endY - this.transform.position.y)){
		Vector3 pos=this.transform.position;
		pos.x=pos.x+xDir;
		this.transform.position=pos;
	}
	else
	{
		Vector3 pos=this.transform.position;
		pos.y=pos.y+yDir;
		this.transform.position=pos;
	}
	count=0;
		}
	}

	IEnumerator wait() {
    yield return new WaitForSeconds(5);
	}

	public void OnTriggerEnter2D(Collider2D hit) {
		if (hit.gameObject.tag == "tile") {
				print("hit");

			// The spawn point comes from d, not from the tile that was hit.
			ebs.makeHome(d.transform.position);
			
		}
	}
}
