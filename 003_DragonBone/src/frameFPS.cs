/*
 * Shows a frames-per-second readout in the bottom-right corner, averaged over each updateInterval
 * and coloured by speed. The object survives scene loads.
 */
using UnityEngine;  
 
public class FrameFps : MonoBehaviour 
{  
	private float accum = 0;  
	private int frames = 0;  
	private float timeleft;  
	private string m_fpsText;
	private Color m_fpsColor;
	public float updateInterval = 0.5F;
	public bool bTest;

	public  FrameFps()
	{

	}

	void Start()  
	{  
		GameObject.DontDestroyOnLoad(gameObject);  

		timeleft = updateInterval;  
	}  

	void Update() 
	{  
		timeleft -= Time.deltaTime;  
		// Sums instant frame rates scaled by timeScale; e.g. 30 frames at deltaTime 1/60 and
		// timeScale 1 each add 60, averaging 60.
		accum += Time.timeScale/Time.deltaTime;  
		++frames;  

		if( timeleft <= 0.0)  
		{  
			float fFps = accum/frames;	
			m_fpsText = "" + string.Format("{0:F2}", fFps);  

			m_fpsColor = Color.green;  

			// Below 10 is red, 10 to under 30 is yellow, and anything else is green.
			if(fFps < 10)
			{
				m_fpsColor = Color.red;  

			} 
			else if(fFps < 30)
			{  
				m_fpsColor = Color.yellow;  
			}  

			timeleft = updateInterval;  
			accum = 0.0F;  
			frames = 0;  
		}  
	}  

	void OnGUI() 
	{  
		Rect r = new Rect(Screen.width-100, Screen.height - 50, 100, 50);  
		GUI.color = m_fpsColor;  
		GUI.Label(r, m_fpsText);  
	}
} 
