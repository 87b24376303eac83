/*
 * Edits and draws a Bezier curve from draggable handle objects. Each BezierNodePair holds a node
 * point and a control point, plus their handle GameObjects once those exist. BezierCurve spawns
 * the handles and hooks their BezierListenMove callbacks to UpdateAllLines. UpdateAllLines reads
 * the handles' live positions and rebuilds the control line and the curve. VectorUtil is a
 * separate set of 2D matrix helpers.
 */
using System.Collections.Generic;
using UnityEngine;

public class VectorUtil
{
	/// <summary>
	/// Builds a matrix that translates by the point, with z left at 0. LookRotation along +z gives
	/// the identity rotation, and the scale is 1.
	/// </summary>
	public static Matrix4x4 Trasform2DPostionMaxtrix(Vector2 _V2OriginalPoint)
	{
		Vector3 _detP = Vector3.zero;

		_detP.x = _V2OriginalPoint.x;
		_detP.y = _V2OriginalPoint.y;

		Quaternion _q = Quaternion.LookRotation(new Vector3(0, 0, 1));
		return Matrix4x4.TRS(_detP, _q, Vector3.one);
	}
	public static Matrix4x4 Trasform2DPostionMaxtrix(Vector2 _V2OriginalPoint, Quaternion _Rotation)
	{		
		Vector3 _detP = Vector3.zero;

		_detP.x = _V2OriginalPoint.x;
		_detP.y = _V2OriginalPoint.y;
		return Matrix4x4.TRS(_detP, _Rotation, Vector3.one);
	}
	/// <summary>
	/// Treats the point as z = 0, applies the matrix's affine part and drops z; e.g. a matrix built
	/// from (3,4) maps (1,1) to (4,5).
	/// </summary>
	public static Vector2 Transform2DPostion(Matrix4x4 _Matrix, Vector2 _Pos)
	{
		Vector3 _V3 = Vector3.zero;

		_V3.x = _Pos.x;
		_V3.y = _Pos.y;

		_V3 = _Matrix.MultiplyPoint3x4(_V3);

		return new Vector2(_V3.x, _V3.y);
	}

}

public class BezierNodePair
{
	/// <summary>
	/// Saved local positions: _RecreateNode places new handles at these, while UpdateAllLines reads
	/// the handle objects instead.
	/// </summary>
	public Vector3 NodePt = new Vector3(0, 0, 0);
	public Vector3 CtrlPt = new Vector3(0, 0, 0);

	public GameObject NodeGo = null;
	public GameObject CtrlGO = null;

	public BezierNodePair(Vector3 node, Vector3 ctrl)
	{
		NodePt = node;
		CtrlPt = ctrl;
	}

	/// <summary>
	/// The stored points are taken from the handles' current local positions.
	/// </summary>
	public BezierNodePair(GameObject nodeGO, GameObject ctrlGO)
	{
		NodeGo = nodeGO;
		NodePt = NodeGo.transform.localPosition;
		CtrlGO = ctrlGO;
		CtrlPt = CtrlGO.transform.localPosition; 
	}
}

[ExecuteInEditMode]
public class BezierCurve : MonoBehaviour {
	public List<BezierNodePair> BezierPts= new List<BezierNodePair>();
	/// <summary>
	/// Number of curve samples; the curve line gets segments + 1 points, e.g. 61 for the default
	/// 60.
	/// </summary>
	public int segments = 60; 
	public bool isShowCtrl = true;

	public  bool isDirty = false;
	public GameObject ptRoot = null;
	/// <summary>
	/// Set once InitEditorLine has built the handles, so later calls skip handle creation.
	/// </summary>
	public bool created = false;

	
	/// <summary>
	/// Used only in handle names, so the default pairs are Node 1/Ctrl 1 and Node 2/Ctrl 2.
	/// </summary>
	private int currNode = 0;
	private VectorLine line;
	private VectorLine controlLine;

	public Material lineMaterial;
	

	private void OnEnable() 
	{
	} 
	
	/// <summary>
	/// Uses DestroyImmediate, which also works outside play mode where this component runs too.
	/// </summary>
	private void OnDestroy() 
	{
		if(controlLine != null)
		{
			GameObject.DestroyImmediate(controlLine.vectorObject);
		}
		if(line != null)
		{
			GameObject.DestroyImmediate(line.vectorObject);
		}
	}

	public void UpdateAllLines()
	{
		InitEditorLine();
		int nums = BezierPts.Count;
		// Interleaves node and control points, so two pairs give [node0, ctrl0, node1, ctrl1];
		// this array feeds both lines.
		Vector3[] pt = new Vector3[nums*2];
		int i = 0;
		foreach (BezierNodePair node in BezierPts) 
		{
			Vector3 nodePt = node.NodeGo.transform.localPosition;
			Vector3 ctrlPt = node.CtrlGO.transform.localPosition;

			pt[i++] = nodePt;
			pt[i++] = ctrlPt;
		}
		// Old line objects are destroyed first, so each rebuild leaves one control line and one
		// curve.
		if(controlLine != null)
		{
			GameObject.DestroyImmediate(controlLine.vectorObject);
		}
		if(line != null)
		{
			GameObject.DestroyImmediate(line.vectorObject);
		}
	
		controlLine = new VectorLine("Control Line",pt,new Color(0f, 0.75f, 0.1f, 0.6f) ,null,2.0f);

		Vector.DrawLine3D(controlLine);

		controlLine.vectorObject.transform.parent = gameObject.transform;
		controlLine.vectorObject.layer = LayerMask.NameToLayer("UILayer");
		controlLine.vectorObject.transform.localScale = new Vector3(1,1,1);

		controlLine.vectorObject.transform.localPosition = new Vector3(0,0,-100);

		Vector3[] ptC = new Vector3[segments+1];

		line = new VectorLine("Curve",(Vector3[]) ptC, lineMaterial, 5, LineType.Continuous);
		line.depth = 1;
		Vector.MakeCurveInLine(line, pt, segments);

		Vector.DrawLine3D(line);

		line.vectorObject.transform.parent = gameObject.transform;
		line.vectorObject.layer = LayerMask.NameToLayer("UILayer");
		line.vectorObject.transform.localScale = new Vector3(1,1,1);
		line.vectorObject.transform.localPosition = new Vector3(0,0,-100);
	}

	public void InitEditorLine() 
	{
		if(created)
		{
			return;
		}
		if(ptRoot == null)
		{
			ptRoot = new GameObject("Curve Root");
			ptRoot.transform.parent = gameObject.transform;
			ptRoot.transform.localPosition = new Vector3(0,0,0);
			ptRoot.transform.localScale = new Vector3(1,1,1);
		}
		// A fresh curve starts with two nodes at x = -100 and x = 100, each with its control point
		// on the node; otherwise handles are rebuilt at the stored points.
		if(BezierPts.Count == 0)
		{
			BezierPts.Add(_AddOneNode (new Vector3 (-100, 0, -10), new Vector3 (-100, 0, -10)));
			BezierPts.Add(_AddOneNode (new Vector3 (100, 0, -10), new Vector3 (100, 0, -10)));
			created = true;
		}
		else
		{
			foreach (BezierNodePair node in BezierPts) 
			{
				_RecreateNode(node);		
			}
			created = true;
		}
	}

	private BezierNodePair _AddOneNode(Vector3 pos, Vector3 ctrlPos)
	{
		currNode++;

		// Both handles come from this prefab, which must carry BezierListenMove because its
		// callback is assigned without a check.
		GameObject assetPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/Levels/LevelLinkerCtrlPoint") as GameObject;

		GameObject objNode = Instantiate(assetPrefab) as GameObject;
		objNode.name = "Node " + currNode.ToString();
		objNode.transform.parent = ptRoot.transform;
		objNode.transform.localScale = new Vector3(0.001f, 0.001f, 1);
		objNode.transform.localPosition = pos;
		BezierListenMove blm = objNode.GetComponent<BezierListenMove>();
		blm.act = _UpdatePosition;

		GameObject objNode2 = Instantiate(assetPrefab) as GameObject;
		objNode2.name = "Ctrl " + currNode.ToString();;
		objNode2.transform.parent = ptRoot.transform;
		objNode2.transform.localScale = new Vector3(30,30,1);
		objNode2.transform.localPosition = ctrlPos;
		blm = objNode2.GetComponent<BezierListenMove>();
		blm.act = _UpdatePosition;

		// The pair constructor reads back the local positions just set, so NodePt and CtrlPt equal
		// pos and ctrlPos.
		BezierNodePair pair = new BezierNodePair (objNode, objNode2);
		return pair;
	}

	/// <summary>
	/// Spawns handles like _AddOneNode, but for a pair already in the list: they go to its saved
	/// points and are attached to that pair.
	/// </summary>
	private void _RecreateNode(BezierNodePair p)
	{
		currNode++;

		GameObject assetPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/Levels/LevelLinkerCtrlPoint") as GameObject;

		
		GameObject objNode = Instantiate(assetPrefab) as GameObject;
		objNode.name = "Node " + currNode.ToString();
		objNode.transform.parent = ptRoot.transform;
		objNode.transform.localScale = new Vector3(0.001f, 0.001f, 1);
		objNode.transform.localPosition = p.NodePt;
		BezierListenMove blm = objNode.GetComponent<BezierListenMove>();
		blm.act = _UpdatePosition;
		
		GameObject objNode2 = Instantiate(assetPrefab) as GameObject;
		objNode2.name = "Ctrl " + currNode.ToString();;
		objNode2.transform.parent = ptRoot.transform;
		objNode2.transform.localScale = new Vector3(30,30,1);
		objNode2.transform.localPosition = p.CtrlPt;
		blm = objNode2.GetComponent<BezierListenMove>();
		blm.act = _UpdatePosition;

		p.NodeGo = objNode;
		p.CtrlGO = objNode2;
	}

	private void _UpdatePosition()
	{
		UpdateAllLines();
	}
	
	public void Update() 
	{
		
	}
}
