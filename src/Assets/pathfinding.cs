/*
 * Moves this object in a straight line toward the Player-tagged object at moveSpeed units per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class pathfinding : MonoBehaviour {

	public Transform target;
	public int moveSpeed; 
	public Transform myTransform; 

	// Use this for initialization
	public pathfinding() {
		moveSpeed = 2; 
	}

	void Awake() { 
		myTransform = transform; 
	} 

	void Start () {
		GameObject goTarget = GameObject.FindWithTag("Player"); 
		target = goTarget.transform; 

	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime makes the step depend on elapsed time; at speed 2 and 0.02 s
		// frames, each step is 0.04 units.
		float step = moveSpeed * Time.deltaTime;
		myTransform.position = Vector3.MoveTowards(myTransform.position,target.position, step); 
	}
}
