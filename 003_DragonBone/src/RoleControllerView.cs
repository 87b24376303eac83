/*
 * Draws a drag indicator for one role with the Vector line helpers: a line from the role to a
 * point or target, an end marker, and a start marker under the role while it is selected. Callers
 * push destinations through the two SetDragLineDestination overloads, which pick the colour by
 * DragLineType and restart the visible time. Update redraws every frame, runs a short pulse when a
 * new target transform is picked, and fades and hides the line once calls stop arriving. The
 * fields carry the animation state between those calls and Update, and the setters act on the line
 * objects that init creates in Start.
 */
using UnityEngine;

public class RoleControllerView : MonoBehaviour
{
    Material _pathLineMaterial;
    /// <summary>
    /// Two ends of the path line, which init builds over this array; Update writes both entries
    /// before each DrawLine3D call.
    /// </summary>
    Vector3[] _pathLinePoints = new Vector3[2];
    Vector3 _pathLineDestination;
    Transform _pathLineDestTransform;
    VectorLine _pathLine;

    /// <summary>
    /// Single-entry position arrays for the start and end markers, refreshed by Update before each
    /// draw.
    /// </summary>
    Vector3[] _starPointPos = new Vector3[1];
    Vector3[] _endPointPos = new Vector3[1];
    VectorPoints _startPoint;
    VectorPoints _endPoint;

    /// <summary>
    /// Animated pulse values: end marker width, line width, and the blend factor toward a lighter
    /// tint used in Update.
    /// </summary>
    float _currentEndPointWidth;
    float _currentPathLineWidth;
    float _currentLightColor;

    Color _pathLineColor;
    Color _startPointColor;


    bool _isShowPathLine;
    bool _isShowSelectedEffect;
    /// <summary>
    /// Seconds since the last SetDragLineDestination call; once it passes _ragLineLastTime the line
    /// is hidden.
    /// </summary>
    float _currentDragLineLastTime;
    bool _bDragLineTimeCountDown;
    bool _bShowPathLineBlink;

    DragLineType _dragLinetype;

    static float _defaultEndPointWidth = 70;
    static float _maxPointScaleSpeed = 100;
    /// <summary>
    /// (100 - 70) / 0.1 = 300 width units per second, so the end marker grows from 70 to about 100
    /// in the 0.1 s the line takes to reach its maximum.
    /// </summary>
    float _endPointScaleSpeed = (_maxPointScaleSpeed - _defaultEndPointWidth) / 0.1f;
    static float _defaultPathLineWidth = 10;
    static float _maxPathLineWidth = 20;
    /// <summary>
    /// (20 - 10) / 0.1 = 100 per second: the line widens from 10 to 20 in 0.1 s, then Update flips
    /// the sign and it shrinks back over another 0.1 s.
    /// </summary>
    float _pathLineScaleSpeed = (_maxPathLineWidth - _defaultPathLineWidth) / 0.1f;
    /// <summary>
    /// At 10 per second the colour blend factor reaches about 1 after the same 0.1 s rise.
    /// </summary>
    float _pathLineLightSpeed = 10;

    /// <summary>
    /// Markers are drawn at z 690 and the line at 700, whatever the role's own z is.
    /// </summary>
    float _defaultZValueForPoint = 690;
    float _defaultZValueForLine = 700;
    /// <summary>
    /// Visible time in seconds after the last destination update: full opacity for the first 60%
    /// (0.3 s), then a fade over the remaining 0.2 s.
    /// </summary>
    float _ragLineLastTime = 0.5f;

    void Start()
    {
        init();
    }

    void init()
    {
        // The start marker ends up with the material from the StartPoint path and the end marker
        // with the one from the EndPoint path, whatever the local variable names suggest.
        _pathLineMaterial = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Materials/VectorLineGlow", typeof(Material)) as Material;
        Material pointStarMaterial = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Materials/EndPointMaterial", typeof(Material)) as Material;
        Material pointEndMaterial = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Materials/StartPointMaterial", typeof(Material)) as Material;

        _pathLine = new VectorLine("DirectionLine", _pathLinePoints, _pathLineMaterial, _defaultPathLineWidth);

        // The start marker keeps width 90; only the end marker width is animated.
        _startPoint = new VectorPoints("StartPoint", _starPointPos, pointEndMaterial, 90f);
        _endPoint = new VectorPoints("EndPoint", _endPointPos, pointStarMaterial, _defaultEndPointWidth);

        _startPointColor = new Color(1, 1, 1, 1f);
        _pathLinePoints[1] = this.transform.position;
        _currentEndPointWidth = _defaultEndPointWidth;
    }

    void OnDestroy()
    {
        // Only the line is null-checked; the two point objects are created with it in init, so
        // they are destroyed and cleared together.
        if (_pathLine != null)
        {
            Vector.DestroyLine(ref _pathLine);
            Object.Destroy(_startPoint.vectorObject);
            Object.Destroy(_endPoint.vectorObject);

            _pathLine = null;
            _startPoint = null;
            _endPoint = null;
        }
    }

    void Update()
    {
        // Pulse: widths and blend factor rise together until the line exceeds 20, then all three
        // speeds turn negative. They fall until the width drops below 10, where everything returns
        // to defaults and the speeds turn positive for the next pulse.
        if (_bShowPathLineBlink)
        {
            _currentPathLineWidth += Time.deltaTime * _pathLineScaleSpeed;
            _currentLightColor += Time.deltaTime * _pathLineLightSpeed;
            _currentEndPointWidth += Time.deltaTime * _endPointScaleSpeed;
            if (_currentPathLineWidth > _maxPathLineWidth)
            {
                _pathLineScaleSpeed = Mathf.Abs(_pathLineScaleSpeed) * -1;
                _pathLineLightSpeed = Mathf.Abs(_pathLineLightSpeed) * -1;
                _endPointScaleSpeed = Mathf.Abs(_endPointScaleSpeed) * -1;
                _currentPathLineWidth = _maxPathLineWidth;
            }
            Vector.SetWidths(_pathLine, new float[] { _currentPathLineWidth });
            Vector.SetWidths(_endPoint, new float[] { _currentEndPointWidth });


            // Blends from the base colour toward a lighter tint of the same hue. Color.Lerp clamps
            // the factor to 0..1, so values past 1 stay at the light tint.
            if (_dragLinetype == DragLineType.Empty)
            {
                _pathLineColor = Color.Lerp(Color.yellow, new Color(1, 1, 0.7f), _currentLightColor);
            }
            else if (_dragLinetype == DragLineType.Enemy)
            {
                _pathLineColor = Color.Lerp(Color.red, new Color(1, 0.7f, 0.7f), _currentLightColor);
            }
            else if (_dragLinetype == DragLineType.TeamMenber)
            {
                _pathLineColor = Color.Lerp(Color.green, new Color(0.7f, 1, 0.7f), _currentLightColor);

            }
            Vector.SetColor(_pathLine, _pathLineColor);
            Vector.SetColor(_endPoint, _pathLineColor);
            if (_currentPathLineWidth < _defaultPathLineWidth)
            {
                _bShowPathLineBlink = false;
                _currentPathLineWidth = _defaultPathLineWidth;
                _currentLightColor = 0;
                _currentEndPointWidth = _defaultEndPointWidth;
                _pathLineScaleSpeed = Mathf.Abs(_pathLineScaleSpeed);
                _pathLineLightSpeed = Mathf.Abs(_pathLineLightSpeed);
                _endPointScaleSpeed = Mathf.Abs(_endPointScaleSpeed);
                Vector.SetWidths(_pathLine, new float[] { _currentPathLineWidth });
                Vector.SetWidths(_endPoint, new float[] { _currentEndPointWidth });
            }
        }

        Color LineColor = _pathLineColor;

        // Each SetDragLineDestination call resets the counter and alpha, so the line stays up as
        // long as calls keep arriving and disappears 0.5 s after the last one.
        if (_bDragLineTimeCountDown)
        {
            _currentDragLineLastTime += Time.deltaTime;
            Vector.SetColor(_endPoint, _pathLineColor);
            Vector.SetColor(_pathLine, LineColor);
            if (_currentDragLineLastTime > _ragLineLastTime * 0.6f)
            {
                // After 0.3 s, alpha drops by 1 / (0.5 × 0.4) = 5 per second, reaching 0 at about
                // 0.5 s. The SetColor calls at the top of this block apply it on the next frame.
                _pathLineColor.a -= Time.deltaTime * (1 / (_ragLineLastTime * 0.4f));
                LineColor.a -= Time.deltaTime * (1 / (_ragLineLastTime * 0.4f)) * 1.2f;

            }
            if (_currentDragLineLastTime > _ragLineLastTime)
            {
                // Clearing the target transform means a later call with the same transform counts
                // as a new target and pulses again.
                _isShowPathLine = false;
                _currentDragLineLastTime = 0;
                _currentEndPointWidth = _defaultEndPointWidth;
                _pathLineDestTransform = null;
            }
        }

        if (_isShowPathLine)
        {
            // A target transform is followed every frame; a point from the Vector3 overload stays
            // fixed.
            if (_pathLineDestTransform != null)
            {
                _pathLineDestination = _pathLineDestTransform.localPosition;
            }
            _pathLinePoints[0] = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, _defaultZValueForLine);
            _pathLinePoints[1] = new Vector3(_pathLineDestination.x, _pathLineDestination.y, _defaultZValueForLine);
            Vector.DrawLine3D(_pathLine);

            _endPointPos[0] = new Vector3(_pathLineDestination.x, _pathLineDestination.y, _defaultZValueForPoint);
            Vector.DrawPoints3D(_endPoint);
        }

        // When not selected, the start marker is not redrawn. It is given the line colour with
        // alpha 0, so it is invisible.
        if (_isShowSelectedEffect)
        {
            _starPointPos[0] = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, _defaultZValueForPoint);
            Color startPointColor = _startPointColor;
            startPointColor.a = 1;
            Vector.SetColor(_startPoint, startPointColor);

            Vector.DrawPoints3D(_startPoint);
        }
        else
        {
            _starPointPos[0] = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, _defaultZValueForPoint);
            Color _pathStartColor = _pathLineColor;
            _pathStartColor.a = 0;
            Vector.SetColor(_startPoint, _pathStartColor);
        }
    }

    public void SetShowSelectedEffect(bool isShowSelectedEffect)
    {
        _isShowSelectedEffect = isShowSelectedEffect;
    }

    /// <summary>
    /// Points the line at a fixed position. This cancels any pulse, drops a followed transform, and
    /// restarts the visible time at full alpha. The role's z replaces the z passed in, although
    /// Update draws at fixed depths anyway.
    /// </summary>
    public void SetDragLineDestination(Vector3 dest, DragLineType dragLineType)
    {
        setDragLineData(dragLineType);
        _pathLineDestTransform = null;
        _pathLineDestination = new Vector3(dest.x, dest.y, this.transform.localPosition.z);
        _isShowPathLine = true;
        _currentDragLineLastTime = 0;
        _bDragLineTimeCountDown = true;
        _pathLineColor.a = 1;
        _bShowPathLineBlink = false;
    }

    /// <summary>
    /// Points the line at a transform. The pulse, width reset and combat colour event
    /// (EnemyTargeted for enemies, Healed for team members, read from the target's iCombatInstance
    /// uid) happen only when the transform differs from the current one. Repeated calls with the
    /// same transform only refresh position, visible time and alpha.
    /// </summary>
    public void SetDragLineDestination(Transform destTransform, DragLineType dragLineType)
    {
        if (_pathLineDestTransform != destTransform)
        {
            _pathLineDestTransform = destTransform;
            _bShowPathLineBlink = true;
            _currentPathLineWidth = _defaultPathLineWidth;
            _currentLightColor = 0;
            _currentEndPointWidth = _defaultEndPointWidth;
            setDragLineData(dragLineType);
            if (dragLineType == DragLineType.Enemy)
            {
                ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Color, _pathLineDestTransform.GetComponent<iCombatInstance>().uid, AnimColorState.EnemyTargeted, null);
            }
            else if (dragLineType == DragLineType.TeamMenber)
            {
                ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Color, _pathLineDestTransform.GetComponent<iCombatInstance>().uid, AnimColorState.Healed, null);
            }
        }

        _pathLineDestination = destTransform.localPosition;
        _isShowPathLine = true;
        _currentDragLineLastTime = 0;
        _bDragLineTimeCountDown = true;
        _pathLineColor.a = 1;
    }

    /// <summary>
    /// Records the type, sets the base colour on both the line and the end marker, and resets
    /// widths and blend factor to defaults. A type other than the three handled ones leaves the
    /// previous colour in place.
    /// </summary>
    void setDragLineData(DragLineType dragLineType)
    {
        _dragLinetype = dragLineType;
        if (dragLineType == DragLineType.Empty)
        {
            _pathLineColor = Color.yellow;
            Vector.SetColor(_pathLine, _pathLineColor);
            Vector.SetColor(_endPoint, _pathLineColor);
        }
        else if (dragLineType == DragLineType.Enemy)
        {
            _pathLineColor = Color.red;
            Vector.SetColor(_pathLine, _pathLineColor);
            Vector.SetColor(_endPoint, _pathLineColor);
        }
        else if (dragLineType == DragLineType.TeamMenber)
        {
            _pathLineColor = Color.green;
            Vector.SetColor(_pathLine, _pathLineColor);
            Vector.SetColor(_endPoint, _pathLineColor);
        }
        _currentPathLineWidth = _defaultPathLineWidth;
        _currentLightColor = 0;
        _currentEndPointWidth = _defaultEndPointWidth;
        Vector.SetWidths(_pathLine, new float[] { _currentPathLineWidth });
        Vector.SetWidths(_endPoint, new float[] { _currentEndPointWidth });
    }
}
