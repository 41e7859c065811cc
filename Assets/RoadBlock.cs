/*
 * Holds references for one road segment: lane point transforms, renderers for road, guard rails,
 * rocks, sand and bridge, foam meshes, sign texts and flags classifying the block. CHALLENGESTOPS
 * groups the stop objects of one challenge.
 */
using System;
using UnityEngine;

[Serializable]
public class RoadBlock : MonoBehaviour {
	
	public Transform[] leftPoints;
	public Transform[] middlePoints;
	public Transform[] rightPoints;
	
	public Renderer roadMesh;
	public Renderer rightGuardRail;
	public Renderer leftGuardRail;
	public Renderer rightRock;
	public Renderer leftRock;

	public Mesh rightFoam;
	public Mesh leftFoam;
	public Renderer rightSand;
	public Renderer leftSand;
		
	public Renderer bridge;
	public TextMesh topSignText;
	public TextMesh bottomSignText;
	public int blockIndex;
	public bool isBranch = false;
	public bool isFork = false;
	public bool isStraight = false;
	public bool isStop = false;
	public string stopTopic = "";
	
	public void Main () {
	}
}

[Serializable]
public class CHALLENGESTOPS {
	public GameObject[] stops;
}
