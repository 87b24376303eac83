/*
 * Plain data holders for a level's scene description. stSceneObjects is the root that
 * XmlSerializer fills: a room count plus arrays of prefab placements and tiled image layers.
 * SceneManager then passes each array entry to the Init of a newly created render element.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

//关卡加载过程中临时保存关卡数据
public class stPrefabObject                         
{
	public String resourceFileName;	    //prefab 名称
	public bool bDistantObject;         //移动视差
    public Vector3 parentPos;           //父组件 确定摆放位置
	public Vector3 parentScale;
    public Vector3 prefabPos;           //prefab节点
    public Vector3 prefabScale;
    public Vector3 prefabRotator;
}

public class stImageObjectData		    //用于传递数据
{
    public string ImageFileName;        //贴图物件名	
	public bool bDistantObject;	        //移动后的视差是否为远景
    public float fVelocityMin;          //最小速度比例
    public float fVelocityMax;          //最大速度比例
    public int   iLayer;                //对应摄像机的层数
    public float fPositionX;            //贴图物件横坐标
    public float fPositionY;            //贴图物件纵坐标
    public float fScaleX;               //横向拉伸比例
    public float fScaleY;	            //纵向拉伸比例
	public int	 TilingX;			    //x方向贴图数量
	public int	TilingY;			    //y方向贴图数量
}

[System.Serializable]
public class stSceneObjects			
{
	/// <summary>
	/// Copied into SceneManager.m_iRoomCount as soon as the XML is deserialized, and returned by
	/// GetRoomCount.
	/// </summary>
	public int iRoomCount;
	public stPrefabObject[] prefabObjects;
	public stImageObjectData[] imageObject;
}
