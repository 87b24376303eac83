/*
 * Keeps the main orthographic camera at a size derived from the screen aspect, so the visible
 * width stays near 960 world units, and slides it horizontally within limits. The limits come from
 * scene bounds or a room count, and targets are clamped to them. Update then moves the camera at a
 * constant speed until mCameraTargetDistance reaches zero. InitCameraData must run first, because
 * most methods use mCurrentCamera, and a range must be set before clamping is meaningful. Two
 * coroutines, started by name, fade blur and desaturation effects frame by frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主要负责摄像机运镜配置控制
/// 保证摄像机视口的固定大小，并控制镜头在场景边界内的左右滑动
/// </summary>
public class CameraControl : MonoBehaviour
{
#region widget
    /// <summary>
    /// 摄像头控制
    /// </summary>
    private Camera mCurrentCamera;            //场景显示相机  
    //移动边界
    private float mCameraXMin = 0.0f;           //相机的镜头左边界
    private float mCameraXMax = 0.0f;           //相机的镜头右边界

    //移动控制
    private float mCameraTargetX;               //目标位置
    /// <summary>
    /// Remaining distance to the target; a non-zero value is the only signal that the camera is
    /// still sliding.
    /// </summary>
    private float mCameraTargetDistance;        //距离目标的长度
    private float mCameraVelocity = 300.0f;     //运动速度
    /// <summary>
    /// mCameraVelocity with a sign chosen by SetCameraTarget, positive to move right and negative
    /// to move left.
    /// </summary>
    private float mCameraApplayVelocity;        //实际运动速度
    //运镜
    static public float CameraHalfWidth = 480f;
    /// <summary>
    /// Replaced by the computed orthographic size in InitCameraData.
    /// </summary>
    static public float CameraDefaultSize = 320; // 640 / 2;
    private Vector3 cameraOriginPosition = new Vector3(0, 0, 0);   // 方便快速回退

    // 唯一实例
    static private CameraControl instance = null;
    static public CameraControl Instance
    {
        // Stays null until some instance's Awake has run.
        get { return instance; }
    }
    /// <summary>
    /// 用射线计算鼠标在屏幕的位置和水平游戏中的距离
    /// </summary>
    private Plane groundPlane;

    /// <summary>
    /// Dereferenced without a check in the blur and grey routines, so it must be set before those
    /// run.
    /// </summary>
    public TiltShift tiltShift;
    public ColorCorrectionCurves colorCorrect;

#endregion widget


    #region interface
    // Use this for initialization
    public void Awake()
    {
        instance = this;
    }

    public void OnDestroy()
    {
    }
    // Use this for initialization
    void Start()
    {
        // Init also calls InitCameraData, so the camera data is rebuilt here as well.
        Init();
        InitCameraData();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        mCameraXMax = 0;
        mCameraXMin = 0;
        instance = this;
        InitCameraData();
        mCameraTargetDistance = 0;
    }
    /// <summary>
    /// 场景退出后发放出所有引用类指针
    /// </summary>
    public void Release()
    {

    }

    /// <summary>
    ///  初始化镜头相关数据
    /// </summary>
    private void InitCameraData()
    {
        //摄像机一定要重新获取  因为场景会重新加载，尤其是加入了战斗镜头切换后
        mCurrentCamera = GameObject.Find("Main Camera").camera;
        //需注意到我们的游戏是逻辑碎片和交互碎片相同大小的游戏，
        //而逻辑碎片和交互碎片大小相同的情况下，为了交互体验更好。保证视角的固定大小
        mCurrentCamera.orthographicSize = Mathf.Floor(320.0f * (960f * Screen.height) / (Screen.width * 640f) + 0.5f);
        // Example: a 1136x640 screen gives 320*614400/727040 = 270.42, plus 0.5 floors to 270. A
        // 960x640 screen gives exactly 320. In both cases size*width/height is about 480, a half
        // width of 480.
        CameraDefaultSize = mCurrentCamera.orthographicSize;


        cameraOriginPosition = mCurrentCamera.transform.localPosition;
        // With x at half the view width and y at the orthographic size, the view's left and bottom
        // edges sit near world 0.
        cameraOriginPosition.x = 480f;
        cameraOriginPosition.y = mCurrentCamera.orthographicSize;
        CameraHalfWidth = cameraOriginPosition.x;

        mCurrentCamera.transform.localPosition = cameraOriginPosition;
        //记录目前相机的状况
        groundPlane = new Plane(mCurrentCamera.transform.forward, Vector3.zero);

    }


    /// <summary>
    /// 获得主摄像机 位置 X
    /// </summary>
    public float GetCamaraPosX()
    {
        // Returns 0 before InitCameraData has found the camera.
        if (mCurrentCamera != null)
        {
            return mCurrentCamera.transform.localPosition.x;
        }
        return 0;
    }
    /// <summary>
    /// 设置相机大小
    /// </summary>
    public void SetDefaultSize()
    {
        // Restores the size computed in InitCameraData after anything has changed it.
        mCurrentCamera.orthographicSize = CameraDefaultSize;
    }
#endregion interface

    #region 读条的时候 摄像机滑动
    /// <summary>
    /// 设置镜头移动速度
    /// </summary>
    /// <param name="fVelocity"></param>
    public void SetMoveVelocity(float fVelocity)
    {
        mCameraVelocity = fVelocity;
    }

    #region interface2

    /// <summary>
    ///  射线检测，将游戏画面坐标系检测到世界坐标系
    /// </summary>
    /// <param name="vPos"></param>
    private Vector3 RayCastToPlane(Vector3 vPos)
    {
        // Casts along the camera's forward axis onto groundPlane, which passes through the world
        // origin.
        Ray ray = new Ray(vPos, mCurrentCamera.transform.forward);
        float distance;
        // The hit result is ignored; whatever distance Raycast writes is used as is.
        groundPlane.Raycast(ray, out distance);
        return ray.origin + (distance * ray.direction);
    }
    /// <summary>
    /// 将Unity的屏幕坐标通过射线投射法转换为游戏的世界坐标
    /// </summary>
    public Vector3 ScreenToBeijingPos(Vector3 vScreenPos)
    {
        Ray ray = mCurrentCamera.ScreenPointToRay(vScreenPos);
        // The target plane faces -z and passes through z = 0.03.
        Vector3 position = new Vector3(0f, 0f, 0.03f);
        Plane plane = new Plane(new Vector3(0f, 0f, -1f), position);
        float distance = 0f;
        plane.Raycast(ray, out distance);
        Vector3 intersectPosition = ray.origin + distance * ray.direction;
        return intersectPosition;
    }
    /// <summary>
    /// 边界检测控制，计算镜头的左右界限
    /// </summary>
    public void CalcCameraRange()
    {
        Vector3 VecMin = Vector3.zero;
        Vector3 VecMax = Vector3.one;
        // SceneManager fills both vectors with the background bounds; the defaults are
        // overwritten.
        SceneManager.Ins.GetBejingBounds(ref VecMin, ref VecMax);

        mCameraXMin = VecMin.x;
        mCameraXMax = VecMax.x;


    }

    /// <summary>
    /// 逻辑层：指定对象 返回镜头的拉伸大小
    /// </summary>
    public float CalcDistantFactor(Vector3 VecMin, Vector3 VecMax)
    {

        // A zero-width range means no range has been computed yet, so the camera and the bounds
        // are fetched again.
        if (Mathf.Abs(mCameraXMax - mCameraXMin) < float.Epsilon)
        {
            InitCameraData();
            CalcCameraRange();
        }
        //地图的总长度
        float fallLong = mCameraXMax - mCameraXMin - CameraHalfWidth * 2;
        // This is the scroll travel, the range minus one view width (2*CameraHalfWidth). Example:
        // range 0..2880 gives 1920. An object spanning 1920 gives 1-(1920-960)/1920 = 0.5.
        if (fallLong <= 1)
        {
            return 1f;
        }
        float factorx = 1 - ((VecMax.x - VecMin.x - CameraHalfWidth * 2) / fallLong);
        return factorx;
    }

    /// <summary>
    /// 根据拉伸系数返回逻辑层 X的大小
    /// </summary>
    public float CalcDistantX(float ffactor)
    {
        // Scales how far the camera has moved from its origin by the factor; a camera at x 1440
        // with factor 0.5 gives (480-1440)*0.5 = -480.
        return (cameraOriginPosition.x - mCurrentCamera.transform.localPosition.x) * ffactor;
    }


    /// <summary>
    /// 计算镜头左右界限
    /// </summary>
    public float LimitCameraX(float fx)
    {

        float limitX = fx;

        float v = mCurrentCamera.orthographicSize;
        // Half the visible width, from orthographic size times aspect.
        float deltax = v * Screen.width / Screen.height;
        float xmin = mCameraXMin;
        float xmax = mCameraXMax;

        if (limitX - deltax < xmin)
        {
            limitX = deltax + xmin;
        }

        // Checked after the left limit, so when the range is narrower than the view, the result is
        // xmax - deltax.
        if (limitX + deltax > xmax)
        {
            limitX = xmax - deltax;
        }
        return limitX;
    }
    


    #endregion interface2

    #region out interface

    /// <summary>
    /// 计算镜头左右界限
    /// </summary>
    public void CalcCameraRange(int iRoomIndex)
    {
        InitCameraData();
        mCameraXMin = 0;
        // Each room is one view (2*CameraHalfWidth) wide; 3 rooms give 0..2880.
        mCameraXMax = iRoomIndex * 2 * CameraHalfWidth;
    }

    /// <summary>
    /// 设置镜头目标位置
    /// </summary>
    /// <param name="fTargetX"></param>
    public void SetCameraTarget(float fTargetX)
    {
        mCameraTargetX = LimitCameraX(fTargetX);
        // Uses the component's own camera, not mCurrentCamera, projected onto the ground plane.
        Vector3 vpos = RayCastToPlane(camera.transform.localPosition);
        mCameraTargetDistance = Mathf.Abs(vpos.x - mCameraTargetX);
        if (mCameraTargetX > vpos.x)
        {
            mCameraApplayVelocity = mCameraVelocity;
        }
        else
        {
            mCameraApplayVelocity = -mCameraVelocity;
        }

    }

    /// <summary>
    /// 摄影机是否在滑动移动
    /// </summary>
    /// <returns></returns>
    public bool IsMoveing()
    {
        // Update sets the distance to 0 exactly on arrival, so this equality test is reliable.
        return mCameraTargetDistance != 0;
    }
    #endregion out interface





    #endregion

    #region 镜头表现处理
    /// <summary>
    /// 背景虚化
    /// </summary>
    /// <param name="isOpen"></param>
    private void OnBlurScreen(bool isOpen)
    {
        tiltShift.enabled = true;
        // The string must match the coroutine's method name.
        StartCoroutine("_OnBlurScreen", isOpen);
    }
    /// <summary>
    /// 背景变灰
    /// </summary>
    /// <param name="isOpen"></param>
    private void OnGrayScreen(bool isOpen)
    {
        colorCorrect.enabled = true;
        StartCoroutine("_OnGreyScreen", isOpen);
    }
    private IEnumerator _OnBlurScreen(object indi)
    {
        var indis = (bool)indi;
        if (indis)
        {
            // Steps 10 per frame until the value drops below 600.
            while(tiltShift.focalPoint>=600)
            {
                tiltShift.focalPoint -= 10;
                yield return null;
            }
        }
        else
        {
            while (tiltShift.focalPoint <= 1000)
            {
                tiltShift.focalPoint += 10;
                yield return null;
            }
            // Disabled only once the value has risen past 1000.
            tiltShift.enabled = false;
        }
    }
    private IEnumerator _OnGreyScreen(object indi)
    {
        var indis = (bool)indi;
        if (indis)
        {
            // Steps 0.05 per frame until saturation goes below 0.
            while (colorCorrect.saturation >= 0)
            {
                colorCorrect.saturation -= 0.05f;
                yield return null;
            }
        }
        else
        {
            while (colorCorrect.saturation <= 1)
            {
                colorCorrect.saturation += 0.05f;
                yield return null;
            }
            colorCorrect.enabled = true;
        }
    }
    #endregion

    // 让镜头移动
    public void Update()
    {
        if (mCameraTargetDistance != 0)
        {
            Vector3 currentPosition = mCurrentCamera.transform.localPosition;
            currentPosition.x += Time.deltaTime * mCameraApplayVelocity;
            float tempDistance = Mathf.Abs(currentPosition.x - mCameraTargetX);
            // The step is judged by distance alone. Once a step lands past the target, the next
            // step grows the distance, so the camera snaps to the target then.
            if (tempDistance > mCameraTargetDistance)
            {
                currentPosition.x = mCameraTargetX;
                tempDistance = 0;

            }
            mCurrentCamera.transform.localPosition = currentPosition;
            mCameraTargetDistance = tempDistance;
        }
    }

}
