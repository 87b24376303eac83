/*
 * After ResetAnimation, spins the object about z at RotationSpeed degrees per second. It counts
 * one turn each time the euler z angle falls below the previous frame's value. After
 * SpeedConstantRotationTimes turns it snaps the rotation to zero and calls onFinished once.
 */
using UnityEngine;

public class TweenRotationEx : MonoBehaviour
{
    public delegate void OnFinished();

    public float RotationSpeed = 0.0f;
    public int SpeedConstantRotationTimes = 1;
    public OnFinished onFinished;

    bool mIsFinish = true;
    private float mLastRotationAngle = 0.0f;
    private float mCurrentRotationAngle = 0.0f;
    private int mCurrentRotationTimes = 0;


	// Use this for initialization
	void Start () 
    {
	
	}

    // Update is called once per frame
    void Update()
    {
        if (mIsFinish == true)
        {
            return;
        }

        mCurrentRotationAngle = transform.rotation.eulerAngles.z;
        // With a positive speed, z wraps from near 360 to near 0. Example: 355 then 8 counts one
        // turn.
        if (mLastRotationAngle > mCurrentRotationAngle)
        {
            mCurrentRotationTimes++;
        }
        // At the default count of 1, the first wrap ends the spin.
        if (mCurrentRotationTimes >= SpeedConstantRotationTimes)
        {
            mIsFinish = true;
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            if (onFinished != null)
            {
                onFinished();
            }
            return;
        }

        mLastRotationAngle = mCurrentRotationAngle;
        transform.Rotate(0, 0, RotationSpeed * Time.deltaTime);
    }

    public void ResetAnimation()
    {
        // The previous angle starts from the current angle, so no turn is counted right away.
        mLastRotationAngle = transform.rotation.eulerAngles.z;
        mIsFinish = false;
        mCurrentRotationTimes = 0;
    }
}
