/*
 * Places a textured plane in a layered scene backdrop and moves it sideways. Init or
 * CreateFromAtlas load the settings and the image. Start derives z from the layer, picks a drift
 * velocity and builds the mesh through ApplyTexture. Update then either follows the camera by a
 * distance factor or drifts at that velocity. A drifting plane that leaves view to the right of
 * the camera moves left past the view and gets a new velocity.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ImageRenderElement : MeshRenderElement
{
	public int m_iLayer;
	public Texture2D m_Image;
	public float m_fVelocityMin = 1f;
	public float m_fVelocityMax = 1f;
	public float m_fDistanceFactor = 1f;
	public int m_iTilingX = 1;
	public int m_iTilingY = 1;
	public Rect m_rcTextureArea = new Rect( 0, 0, 0, 0 );
    
	private float m_fVelocity = 1f;
	private float m_fOriginLocalX = float.MaxValue;

	public static float s_fMaxZValue = 700;		
	public static float s_fLayerStep = 1;		
    
	private void Start()
	{
		CalcZValue();
		
		// Drift starts only when a bound's magnitude is above 1, so the default bounds of 1 and 1,
		// or bounds of 0.5 and 0.8, leave the plane still.
		if( Mathf.Abs(m_fVelocityMax) > 1f || Mathf.Abs(m_fVelocityMin) > 1f )
		{
			m_fVelocity = Random.Range( m_fVelocityMin, m_fVelocityMax );
		}
		else
		{
			m_fVelocity = 0;
		}


		m_fOriginLocalX = transform.localPosition.x;

		ApplyTexture();
	}


    //Init from Data
    public void Init(stImageObjectData data)
    {
        m_iLayer = data.iLayer;

        m_iTilingX = data.TilingX;
        m_iTilingY = data.TilingY;

        m_fOriginLocalX = data.fPositionX;

        transform.localPosition = new Vector3(data.fPositionX, data.fPositionY, 0);
        transform.localScale = new Vector3(data.fScaleX, data.fScaleY, 1.0f);
        m_fVelocityMin = data.fVelocityMin;
        m_fVelocityMax = data.fVelocityMax;

        int i = data.ImageFileName.Length;
        Sprite sprite = null;
        // A name with a dot fourth from the end loses its last four characters, so sky.png loads
        // as sky.
        if(i > 4 && data.ImageFileName[i-4] == '.')
        {
            string name = data.ImageFileName.Substring(0, i-4);
            
            if(sprite == null)
            m_Image = Singleton<InputOutputMG>.Ins.LoadTexture2D(name);
        }
        else if(sprite == null)
        {
            m_Image = Singleton<InputOutputMG>.Ins.LoadTexture2D(data.ImageFileName);
        }

        if (sprite != null)
        {
            m_rcTextureArea = sprite.textureRect;
            m_Image = sprite.texture;
        }
        else if (m_Image != null)
        {
            m_rcTextureArea = new Rect( 0, 0, m_Image.width, m_Image.height );
        }
        else
        {
            m_rcTextureArea = new Rect(0, 0, 50, 50);
        }
    }

    //Init from UI Atlas config
    public void CreateFromAtlas(string atlasName, string imageName, Vector3 vPosition, int iLayer)
    {				        
        m_iLayer = iLayer;
        m_iTilingX = 1;
        m_iTilingY = 1;

        m_fOriginLocalX = vPosition.x;
        transform.localPosition = vPosition;
        CalcZValue();

        // Zero bounds make Start set the velocity to 0, so atlas images do not drift.
        m_fVelocityMin = 0;
        m_fVelocityMax = 0;

        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(imageName,atlasName);
        if(tex == null)
        {
            // A missing atlas entry leaves m_Image null, so ApplyTexture builds a 50 by 50 mesh
            // with no material.
            return;
        }

        float fBase = SceneManager.Ins.GetUnitsPerPixel(Camera.main, vPosition);
        transform.localScale = new Vector3(fBase , fBase , 1.0f );

        m_Image = tex.attachedTexture;
        // The rect's y is the texture height minus startY, so a height of 512 and a startY of 100
        // give 412.
        m_rcTextureArea = new Rect( tex.startX, (m_Image.height-tex.startY), tex.width, tex.height );
    }

	public void ApplyTexture()
	{
		if( m_Image == null )
		{
			Rect rc2 = new Rect(0, 0, 50, 50);
			SetMesh( Singleton<MeshResources>.Ins.GetXYPlaneMesh(50, 50, m_iTilingX, m_iTilingY, rc2 ) );
			return;
		}

		// An unset area, such as the default rect of zeros, widens to the whole image.
		if (m_rcTextureArea.xMax == 0 || m_rcTextureArea.yMax == 0 )
		{
			m_rcTextureArea = new Rect(0, 0, m_Image.width, m_Image.height );
		}

		SetMesh( Singleton<MeshResources>.Ins.GetXYPlaneMesh(m_Image.width, m_Image.height, m_iTilingX, m_iTilingY, m_rcTextureArea ) );

		// Each call creates a new material from the Scene/AvatarShader shader.
		Material mat = new Material(Shader.Find("Scene/AvatarShader"));
		mat.SetTextureScale("_Texture", new Vector2(1, 1));
		SetMaterial( mat);

		SetTexture( m_Image);
	}

	public void CalcZValue()
	{
		// Layer 3 gives z = 700 - 3 = 697.
		Vector3 localPos = transform.localPosition;
		localPos.z = s_fMaxZValue - m_iLayer*s_fLayerStep;		//! because of camera is look down (-z),so small z value is near position.
		transform.localPosition = localPos;
	}

	private void Update()
	{
		Vector3 localPos = transform.localPosition;
		// A distance factor other than 1 takes precedence over velocity; camera following runs
		// only in play mode with a CameraControl present.
		if ( m_fDistanceFactor != 1f  )
		{
			if( CameraControl.Instance != null && Application.isPlaying )
			{
				float fDistance = CameraControl.Instance.CalcDistantX( m_fDistanceFactor );
				localPos.x = m_fOriginLocalX + fDistance;
			}
		}
		else if (m_fVelocity != 0f)
		{
			localPos.x += m_fVelocity * Time.deltaTime;		//! localPos must += because of distance - factor
		}

		transform.localPosition = localPos;
	}

	private void OnBecameInvisible()
	{	
		if( m_fVelocity != 0f )
		{
			Camera cmr = Camera.main;
			if(cmr == null)
				return;

			Vector3 localPos = transform.localPosition;
			Vector3 oMinPoint = Vector3.zero;
	    	Vector3 oMaxPoint = Vector3.zero;

	    	GetBounds(ref oMinPoint, ref oMaxPoint);

			// Only planes right of the camera move: left by the view width plus their own, so a
			// half width of 10 and a plane width of 4 shift the plane by 24.
			if (localPos.x > cmr.transform.localPosition.x)
			{
				float cameraRight = cmr.transform.localPosition.x + CameraControl.CameraHalfWidth;
				float cameraLeft = cmr.transform.localPosition.x - CameraControl.CameraHalfWidth;
				float width = cameraRight - cameraLeft + (oMaxPoint.x - oMinPoint.x);
				localPos.x -= width;
			}

			// The new velocity is drawn from the bounds without the magnitude check that Start
			// applies.
			m_fVelocity = Random.Range(m_fVelocityMin, m_fVelocityMax);

			transform.localPosition = localPos;
		}		
	}
}
