/*
 * On Awake, in the editor too, sets local x to 640 × (resolution width / height) / 2 and y to 320;
 * at 16:9, x ≈ 568.9.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CombatCameraAdjust : MonoBehaviour {

   void  Awake()
   {
       Vector2 mResolution = UIMG.GetResolution();
       Vector3 temp = transform.localPosition;
       float ratio = mResolution.x / mResolution.y;
       temp.x = 640 * ratio / 2;
       temp.y = 320;
       transform.localPosition = temp;
   } 
}
