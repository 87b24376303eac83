/*
 * Builds a sprite rig in the scene from a DBAnimatorInfo, and that info object is the shared
 * state. createOneAnimator stores the info. initialize then creates an "Animator" object with a
 * DBAnimator, a "root" object holding one SpriteRenderer child per bone, and an Animation
 * component loaded with the info's clips. The factory writes the animator, bone root and renderer
 * list back into the info. recalculMesh and replacedTexture work on the last stored info, so they
 * need an earlier createOneAnimator call on the same factory.
 */
using UnityEngine;
using System.Collections.Generic;
namespace DragonBone
{
	public class DBFactory
	{

		private UnityEngine.GameObject currentGo;

		private DBAnimatorInfo currentInfo;
		public DBFactory ()
		{
		}

		public DBAnimator createOneAnimator(DBAnimatorInfo _info,bool _isEffect=false){
			this.currentInfo=_info;
			
			return this.initialize();
		}
		

		public DBAnimator initialize ()
		{
			
			currentGo=new UnityEngine.GameObject("Animator");
			// The animator must exist before createSkinnedMesh, which parents the bone root under
			// its transform.
			currentInfo.animator=currentGo.AddComponent<DBAnimator>();
			currentInfo.animator.animatorInfo=currentInfo;
			createSkinnedMesh();
			
			this.assignAnimation();
			// Runs last, once the bones, renderers and Animation component are in place.
			currentInfo.animator.initialize();
			return this.currentInfo.animator;
		}
		


		private void createSkinnedMesh ()
		{
			currentInfo.boneRoot=new UnityEngine.GameObject("root");
			currentInfo.boneRoot.transform.parent=currentInfo.animator.transform;
			currentInfo.boneRoot.transform.localPosition=Vector3.zero;
			generateBones(currentInfo.boneRoot);
			
		}
		
		private void generateBones (GameObject boneRoot)
		{
			DBAnimationMG.Instance.PrepareNewLayerDepth();
			currentInfo.listRender.Clear();
			int count=0;
			// The first pass creates every bone object by name and the second sets each one up; a
			// repeated bone name makes Add throw.
			Dictionary<string,GameObject> goDict= new Dictionary<string, GameObject> ();
			foreach(DBBoneInfo boneInfo in currentInfo.boneInfos.Values)
			{
				BoneData boneData = boneInfo.boneData;
				GameObject go = new GameObject (boneData.name);
				goDict.Add(boneData.name,go);
			}

			foreach(DBBoneInfo boneInfo in currentInfo.boneInfos.Values)
			{
				BoneData boneData = boneInfo.boneData;
				GameObject go=goDict[boneData.name];
				go.transform.parent=boneRoot.transform;
				if(boneData.name=="eye"){
					go.AddComponent<DBEyeScript>();
				}
				setBoneTransform (go, boneData.transform);
				SpriteRenderer renderer=go.AddComponent<SpriteRenderer>();
				renderer.sprite=boneInfo.textureClip;
				renderer.sharedMaterial=currentInfo.animatorMaterial;
				renderer.gameObject.AddComponent<SetSortingLayer>();
				currentInfo.listRender.Add(renderer);
				count ++;
			}
			
		}

		private void assignSkinnedMesh ()
		{
			
		}
		private void assignAnimation ()
		{
			currentInfo.animator._animation=currentGo.AddComponent<Animation>();
			foreach(AnimationClip clip in currentInfo.animClips){
				currentInfo.animator._animation.AddClip(clip,clip.name);
			}
		}
		
		
		private void setBoneTransform (GameObject go, BoneTransform form)
		{
			// Negates y and puts z at -z/100, so a z of 300 becomes local z -3.
			go.transform.localPosition=new Vector3(form.x,-form.y,-form.z/100.0f);
		}



		
		public void replacedTexture ()
		{
			recalculMesh();
			assignSkinnedMesh();


			
		}
		
		public void recalculMesh ()
		{
			int count=0;
			Transform[] transforms= this.currentInfo.boneRoot.GetComponentsInChildren<Transform>();
			foreach(Transform trans in transforms){
				string goName=trans.name;
				// Skips the root itself and any child not named after a bone.
				if(!currentInfo.boneInfos.ContainsKey(goName))
				{
					continue;
				}
				DBBoneInfo boneInfo=currentInfo.boneInfos[goName];
				setBoneTransform (trans.gameObject, boneInfo.boneData.transform);
				SpriteRenderer renderer=trans.gameObject.GetComponent<SpriteRenderer>();
				if(renderer!=null){
					renderer.sprite=boneInfo.textureClip;
				}
				count ++;
			}
		}
		
	}
}
