using UnityEngine;

public class fishitemtest : MonoBehaviour {

	// Use this for initialization
	public GameObject perfabtest ;
	void Start () {
		GameObject yu=Instantiate(perfabtest);
		// Throws if no active object named shuichi_pos exists; keeps world position.
		yu.transform.parent=GameObject.Find("shuichi_pos").transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
