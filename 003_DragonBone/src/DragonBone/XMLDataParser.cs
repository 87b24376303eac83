/*
 * Turns skeleton XML into a SkeletonData tree, using one forward-only XmlReader shared by all the
 * methods. prepareSkeletonDataFromContent scans the top-level elements and hands the reader to
 * nested parsers. Each parser reads forward until its own end tag: armatures to armature to bone
 * to display, and animations to animation to mov to bone track to frame. Because they all advance
 * the same reader, each returns just past its closing tag and the caller continues from there.
 * Each call replaces currentSkeleton.
 */
using UnityEngine;
using System.IO;
using System.Xml;

namespace DragonBone
{
	public class XMLDataParser
	{
		public SkeletonData currentSkeleton;
		private XmlReader _xmlReader;

		
		public XMLDataParser(){

		}
		
	
		public SkeletonData prepareSkeletonDataFromContent(string xmlcontent){
			currentSkeleton=new SkeletonData();
			// The reader lives in a field so the nested parse methods can advance it.
			_xmlReader = XmlReader.Create (new StringReader (xmlcontent));
			while(_xmlReader.Read())
			{
				if (_xmlReader.NodeType == XmlNodeType.Element) 
				{
					// The skeleton element only supplies attributes, so the loop goes on reading
					// into its children.
					if (_xmlReader.Name == "skeleton") //the skeleton element has reached!!
					{
						parseSkeletonDataInfo();
					} 
					else if(_xmlReader.Name == "armatures")
					{
						// Hands over once without reading past the opening tag; the break
						// keeps this loop from consuming anything itself.
						while(true)
						{
							parseArmatureInfo();
							break;
						}
					}else if(_xmlReader.Name == "animations"){
						while(true)
						{
							parseAnimationInfos();
							break;
						}
					}
				}
			}
			return currentSkeleton;
		}//end read

		public SkeletonData prepareSkeletonData(string pathSkeletonXML)
		{
			string content=Util.LoadText(pathSkeletonXML);
			if(content==null)
			{
				Debug.LogError("Error when read xml file");
				return null;
			}
			return prepareSkeletonDataFromContent(content);
		}

		private void parseSkeletonDataInfo() //read skeleton element attrubites!
		{
			string name = _xmlReader ["name"];
			string frameR = _xmlReader ["frameRate"];
			this.currentSkeleton.name = name;
			// frameRate is 0 when missing or not an integer.
			this.currentSkeleton.frameRate = Util.readIntFromString (frameR);
			return;
		}


		private void parseArmatureInfo ()
		{
			while (_xmlReader.Read()) 
			{
				// Returns once the closing armatures tag is read, leaving the outer loop just
				// after it.
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "armatures")
				{ break; }
				// Each armature starts a nested read that consumes through its end tag; a repeated
				// armature name makes Add throw.
				if(_xmlReader.Name == "armature"){
					ArmatureData armatureData=new ArmatureData();
					string aName=_xmlReader["name"];
					armatureData.name=aName;
					currentSkeleton._armatureDataList.Add(aName,armatureData);
					parseArmatureBonesAndDisplays(armatureData);
				}
				
			}
		}
		


		private void parseArmatureBonesAndDisplays (ArmatureData currentArmature)
		{
			while (_xmlReader.Read()) 
			{
				
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "armature")
				{ break; }
				// Bone elements are 'b' and need a closing tag, because parseDisplayData reads
				// until the end of 'b'.
				if(_xmlReader.Name == "b"){
					string bName = _xmlReader ["name"];
					string x = _xmlReader["x"];
					string y = _xmlReader["y"];
					string kX = _xmlReader["kX"];
					string kY= _xmlReader["kY"];
					string cx=_xmlReader["cX"];
					string cy=_xmlReader["cY"];
					string pX = _xmlReader ["pX"];
					string pY = _xmlReader ["pY"];
					string z =_xmlReader["z"];
					string paren=_xmlReader["parent"];
					BoneData boneData=new BoneData();
					boneData.name=bName;
					boneData.parent=paren;
					BoneTransform trans=new BoneTransform();
					// kX and kY are read as skew, cX and cY as scale, and pX and pY as pivot; any
					// missing attribute reads as 0.
					trans.x=Util.readFloatFromString(x);
					trans.y=Util.readFloatFromString(y);
					trans.skewX=Util.readFloatFromString(kX);
					trans.skewY=Util.readFloatFromString(kY);
					trans.scaleX=Util.readFloatFromString(cx);
					trans.scaleY=Util.readFloatFromString(cy);
					trans.pivotX=Util.readFloatFromString(pX);
					trans.pivotY=Util.readFloatFromString(pY);
					// Bone z is parsed as an integer, so a fractional value such as "2.5" becomes
					// 0.
					trans.z=Util.readIntFromString(z);
					boneData.transform=trans;
					// A repeated bone name within one armature makes Add throw.
					currentArmature._boneDataList.Add(boneData.name,boneData);
					parseDisplayData(boneData);
					
				}
				
			}
		}
		private void parseDisplayData(BoneData boneData){
			while(_xmlReader.Read()){
				if(_xmlReader.NodeType==XmlNodeType.EndElement && _xmlReader.Name=="b")
				{
					break;
				}
				// Each 'd' is added to the bone's list in order. The skeleton-wide table keeps
				// only the first display seen for a name, so bones sharing an image share that
				// entry.
				if(_xmlReader.Name=="d")
				{
					string isArmature=_xmlReader["isArmature"];
					string displayName=_xmlReader["name"];
					string pivotX = _xmlReader["pX"];
					string pivotY= _xmlReader["pY"];
					DisplayData data=new DisplayData();
					data.name=displayName;
					data.pivotX=Util.readFloatFromString(pivotX);
					data.pivotY=Util.readFloatFromString(pivotY);
					data.isArmature=Util.readBoolFromString(isArmature);
					// A null display name makes ContainsKey throw; the catch logs it, after the
					// display has already been added to the bone.
					try{
					boneData.displayDatas.Add(data);
					if(!currentSkeleton._displayDataList.ContainsKey(data.name)){
						currentSkeleton._displayDataList.Add(data.name,data);
					}
					}catch(System.Exception ex){
						Debug.Log("erroe!"+ex.ToString());
					}
					
					
				}
				
			}
		}

		private void parseAnimationInfos(){
			while(_xmlReader.Read()) 
			{
				
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "animations")
				{ break; }
				// Each animation's movements are parsed by parseMovementData, which consumes
				// through its end tag; a repeated name makes Add throw.
				if(_xmlReader.Name=="animation"){
					AnimationData anAnimData=new AnimationData();
					anAnimData.name=_xmlReader["name"];
					currentSkeleton._animationDataList.Add(anAnimData.name,anAnimData);
					parseMovementData(anAnimData);
				}
				
			}
		}
		
		
		private void parseMovementData(AnimationData anAnimData){
			while(_xmlReader.Read()) 
			{
				
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "animation")
				{ break; }
				if(_xmlReader.Name=="mov"){
					MovementData movData=new MovementData();
					// dr is read as an integer duration, to and drTW as floats, and lp as a
					// boolean that is true only for a positive integer.
					string dr = _xmlReader ["dr"];
					string to=_xmlReader["to"];
					string drTW=_xmlReader["drTW"];
					string lp= _xmlReader["lp"];
					string tweenEase=_xmlReader["tweenEase"];
					movData.name=_xmlReader["name"];
					movData.duration=Util.readIntFromString(dr);
					movData.duratonTo=Util.readFloatFromString(to);
					movData.durationTween=Util.readFloatFromString(drTW);
					movData.loop=Util.readBoolFromString(lp);
					movData.tweenEasing=Util.readFloatFromString(tweenEase);
					// A repeated movement name in one animation makes Add throw.
					anAnimData._movementDataList.Add(movData.name,movData);
					parseMovementBoneData(movData);
				}
				
			}
		}

		private void parseMovementBoneData(MovementData movData){
			
			while(_xmlReader.Read()) 
			{
				
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "mov")
				{ break; }
				// Inside a mov, 'b' elements are per-bone tracks, not bone definitions;
				// parseFrameData reads their frames up to the closing 'b'.
				if(_xmlReader.Name=="b"){
					MovementBoneData movBoneData=new MovementBoneData();
					string name=_xmlReader["name"];
					string sc=_xmlReader["sc"];
					string dl=_xmlReader["dl"];
					movBoneData.name=name;
					movBoneData.scale=Util.readFloatFromString(sc);
					// A missing sc or dl gives 0.
					movBoneData.delay=Util.readFloatFromString(dl);
					movData._movementBoneDataList.Add(movBoneData.name,movBoneData);
					parseFrameData(movBoneData);
				}
				
			}
		}
		
		
		private void parseFrameData(MovementBoneData movBoneData){
			// Holds the most recent frame so that a following colorTransform element writes into
			// it.
			FrameData frameData=null;
			while(_xmlReader.Read()) 
			{
				
				if (_xmlReader.NodeType == XmlNodeType.EndElement && _xmlReader.Name == "b") //end the bone element
				{ break; }
				
				// Unlike the outer parsers, this checks the node type, so only opening 'f' tags
				// create frames.
				if(_xmlReader.NodeType == XmlNodeType.Element && _xmlReader.Name=="f"){
					 frameData=new FrameData();
					string x = _xmlReader ["x"];
					string y = _xmlReader ["y"];
					string z= _xmlReader["z"];
					string kX =_xmlReader["kX"];
					string kY =_xmlReader["kY"];
					string cX =_xmlReader["cX"];
					string cY= _xmlReader["cY"];
					string dI =_xmlReader["dI"];
					string dr =_xmlReader["dr"];
					string evt= _xmlReader["evt"];
					string SD =_xmlReader["sd"];
					string mov =_xmlReader["mov"];
					string twE =_xmlReader["twE"];
					string twR =_xmlReader["twR"];
					string visible=_xmlReader["visible"];
					
					frameData.node.x=Util.readFloatFromString(x);
					frameData.node.y=Util.readFloatFromString(y);
					// Frame z is read as a float here, while bone z is read as an integer.
					frameData.node.z=Util.readFloatFromString(z);
					frameData.node.skewX=Util.readFloatFromString(kX);
					frameData.node.skewY=Util.readFloatFromString(kY);
					frameData.node.scaleX=Util.readFloatFromString(cX);
					frameData.node.scaleY=Util.readFloatFromString(cY);
					frameData.duration=Util.readFloatFromString(dr);
					frameData.displayIndex=Util.readIntFromString(dI);
					frameData.eventName=evt;
					frameData.sound=SD;
					frameData.movement=mov;
					frameData.tweenEasing=Util.readFloatFromString(twE);
					frameData.tweenRotate=Util.readIntFromString(twR);
					// visible is true only for a positive integer, so a frame without the
					// attribute gets false.
					frameData.visible=Util.readBoolFromString(visible);
					
					movBoneData._frameList.Add(frameData);
				}else if(_xmlReader.Name=="colorTransform"){
					string a =_xmlReader["a"];
					string r =_xmlReader["r"];
					string g =_xmlReader["g"];
					string b =_xmlReader["b"];
					string aM =_xmlReader["aM"];
					string rM =_xmlReader["rM"];
					string gM =_xmlReader["gM"];
					string bM =_xmlReader["bM"];
					
					frameData.colorTransform.a=Util.readIntFromString(a);
					frameData.colorTransform.r=Util.readIntFromString(r);
					frameData.colorTransform.g=Util.readIntFromString(g);
					frameData.colorTransform.b=Util.readIntFromString(b);
					frameData.colorTransform.aM=Util.readIntFromString(aM);
					frameData.colorTransform.rM=Util.readIntFromString(rM);
					frameData.colorTransform.gM=Util.readIntFromString(gM);
					frameData.colorTransform.bM=Util.readIntFromString(bM);
				}
			}
			//endwhile
		}
	}
}
