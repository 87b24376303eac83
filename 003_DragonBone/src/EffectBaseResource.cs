/*
 * Resource records that hold an effect's loaded settings as public fields and turn them into
 * runtime emitter objects. EffectBaseResource fills the UserResourceBase hooks with empty PostLoad
 * and AddSubResource bodies and builds no render element. Its CreateEmitter returns null. Each
 * subclass adds the settings of one emitter family and overrides CreateEmitter to pick the
 * instance class from the integer EmitterType, so callers must be ready for a null emitter.
 */
using UnityEngine;

public class EffectBaseResource : UserResourceBase
{
    /// <summary>
    /// Static and writable: RibbonResource sizes RibbonColors from it in a field initializer, so a
    /// change only affects ribbons built afterwards.
    /// </summary>
    public static int EMITTER_KEY_FRAME_COUNT = 3;

    /// <summary>
    /// Holds an EEmitterType value as an int; the CreateEmitter overrides compare it against casts
    /// of that enum to choose the instance class.
    /// </summary>
    public int EmitterType;
    public string MaterialFileName;
    public string DiffuseTextureName;
    public int iTrackIndex = 0;
    public int iTextureRows;
    public int iTextureColumns;
    public int iTextureCellIndex = 0;
    public int dwTextureAnimCycle = 0;
    public int dwLifeCycle;
    public int dwEmissionLifeCycle;
    public int dwEmissionStartTime;
    public int dwKeyframeFlag = 0;
    public Vector3 vEmitterStartPos;
    public Vector3 vEmitterEndPos;
    public Vector3 vBoundMin;
    public Vector3 vBoundMax;
    public bool bBillboard = false;

    /// <summary>
    /// Nothing in these classes allocates or fills these two arrays; they stay null until set from
    /// outside.
    /// </summary>
    public Color32[] Colorkeys;
    public int[] TimeFrames;

    public override void PostLoad()
    {

    }
    /// <summary>
    /// No render element is built for an effect resource, whatever bStatic is.
    /// </summary>
    public override RenderElement CreateRenderElement(bool bStatic)
    {
        return null;
    }
    public override void AddSubResource(UserResourceBase subResource)
    {
        // Nothing to do here.
    }
    /// <summary>
    /// Base version for resources with no runtime emitter; the overrides return a new instance on
    /// each call.
    /// </summary>
    public virtual EmitterBaseInstance CreateEmitter()
    {
        return null;
    }
};
public class EmitterResourceBase : EffectBaseResource
{
    public int iLivingCount = 0;
    public float fEmitterRatio = 0;
    public float[] fRotateVelocity = null;
    public Vector3[] vRotateAxis = null;
    public Vector3[] vSize = null;
};
public class EmitterParticleResource : EmitterResourceBase
{
    public bool bParticleFixed = false;
    public bool bParticleRotateToMoveDir = false;
    public bool bYAxisBillboardDisable = false;
    public float fParticleVelocityMin;
    public float fParticleVelocityMax;
    public float fParticleGravity = 0;
    public float fParticleDampRatio = 0;
    public float fParticleSizeMin = 0;
    public float fParticleSizeMax = 0;
    public int iParticleSpaceWarpScale = 0;

    // For directional emitter.
    public Vector3 vDirectionDir;
    public int iDirectionRollAngle = 0;

    // For circle emitter.
    public float fDirectionRadius = 0;

    // For sphere emitter.
    public float fSphereInnerRadius = 0;
    public float fSphereOuterRadius = 0;
    public Vector3 vSphereVelocityDir;
    public Vector3 vSphereRadiusFactor;

    // For box emitter.
    public Vector3 vBoxExtent;
    public Vector3 vBoxVelocityDir;

    // For column emitter.
    public Vector3 vColumnDir;
    public float fColumnHeight;
    public float fColumnRadius;
    public float fColumnHorizontalVelocity = 0;
    public float fColumnVerticalVelocity;

    // LinkData normal.
    public Vector3 vParticleNormal;

    public float fTextureCoordUVelocity = 0;
    public float fTextureCoordVVelocity = 0;

    public override EmitterBaseInstance CreateEmitter()
    {
        // Only Track gets the track emitter; any other EmitterType value, including values of
        // other families, falls through to a plain particle emitter.
        if (EmitterType == (int)EEmitterType.Track)
            return new TrackEmitter();
        return new EmitterParticle();
    }
};
public class EmitterPolygonResource : EmitterResourceBase
{
    public string MeshFileName;
    public float fPolygonConeTopRadius = 0;
    public float fPolygonConeBottomRadius;
    public float fPolygonConeHeight;
    public int iPolygonConeSegment;
    public int bPolygonConeClose = 0;
    public float fPolygonSphereRadius;
    public int iPolygonSphereAxisSegment;
    public int iPolygonSphereHeightSegment;
    public int iPolygonSphereHalf;
    public int iPolygonSphereUVCover;
    public int iPolygonRotateX = 0;
    public int iPolygonRotateY;

    public override EmitterBaseInstance CreateEmitter()
    {
        return new EmitterPolygon();
    }

};
public class RibbonResource : EffectBaseResource
{

    public bool bRibbonTextureTile = false;
    public int iRibbonSegment;
    public float fRibbonSegmentHeight;
    public float fRibbonVelocity;
    public Vector3 vRibbonNormal;
    public Vector3 VecRibbonWidth;
    /// <summary>
    /// Allocated with EMITTER_KEY_FRAME_COUNT entries, 3 unless the static was changed, when the
    /// resource is constructed; entries start as zeroed colors.
    /// </summary>
    public Color32[] RibbonColors = new Color32[EMITTER_KEY_FRAME_COUNT];

    //For Lightning
    public int iLightningCount = 0;
    public int iLightningWaveCount = 0;
    public int dwLightningCycleMin = 0;
    public int dwLightningCycleMax = 0;
    public float fLightningSwingMin = 0;
    public float fLightningSwingMax = 0;

    public override EmitterBaseInstance CreateEmitter()
    {
        if (EmitterType == (int)EEmitterType.Ribbon)
            return new RibbonEmitter();
        if (EmitterType == (int)EEmitterType.Lightning)
            return new RibbonLightning();
        // Any EmitterType other than Ribbon or Lightning yields no emitter.
        return null;
    }
};
