/// <summary>
/// Effect emitter shapes, keyframe bit flags, track path kinds and effect play styles. The keyframe
/// flags combine by bitwise OR.
/// </summary>
public enum EEmitterType
{
	Directional = 0,
	Sphere = 1,
	Box = 2,
	Column = 3,
	Track = 4,
	Mesh = 5,
	Ribbon = 6,
	PolygonCone = 7,
	PolygonSphere = 8,
	Lightning = 9,
	PointLight = 10,
}

public enum EKeyframeFlag
{
	ColorInterpolate = 1 << 0,
	ColorRandom = 1 << 1,
	AlphaInterpolate = 1 << 2,
	AlphaRandom = 1 << 3,
	RotatorInterpolate = 1 << 4,
	RotateRandom = 1 << 5,
	SizeInterpolate = 1 << 6,
	/// <summary>
	/// Bit 7 is skipped, so TranslateInterpolate is 256, not 128.
	/// </summary>
	TranslateInterpolate = 1 << 8,
}

public enum ETrackType
{
	None = 0,
	Line = 1,
	Curve = 2,
	Circle = 3,
	Column = 4,
	ThreeLeaf = 5,
}

public enum EffectStyle
{
	Play_Effect_File_Bind_Object = 1,
	Play_Effect_File_Fly_Object = 2,
}
