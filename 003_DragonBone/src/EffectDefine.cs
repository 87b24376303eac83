/*
 * Parses typed values out of text with a movable cursor, emits pooled particles along a track, and
 * describes timed paths for those particles. StringReadStream keeps one string and a position;
 * each read skips separators, parses a token and moves the cursor past the terminator it consumed,
 * so successive reads walk a line left to right. TrackEmitter keeps a linked list of particles
 * taken from the EffectManager pool, tops the population back up once per emission cycle through a
 * queue of start times, and then recomputes every particle from its age. TrackResource turns its
 * settings into a cycle length and angular speed in PostLoad, which has to run before its equation
 * tracks are queried. UserResourceBase supplies the flags, version and no-op hooks the track
 * resource overrides.
 */
using System;
using UnityEngine;

public class StringReadStream
{
	protected string m_String;
	protected int m_iPosition;
	/// <summary>
	/// Lookup table indexed by character code, where an entry of 1 marks a separator. Each instance
	/// has its own table, so SetSeparator on one stream does not affect another.
	/// </summary>
	protected byte[] m_Separators = new byte[255];
	/// <summary>
	/// Static whitespace table shared by every stream; each constructor resets it to the same four
	/// whitespace characters.
	/// </summary>
	protected static byte[] m_SpaceChars = new byte[255];
	public static char s_chDefaultTage = '#';
	public StringReadStream(string str, int iBegin)
	{
		this.Init(str, iBegin);
	}
	/// <summary>
	/// Does not call Init; SetSeparator resets the per-instance table to whitespace and then adds
	/// sep.
	/// </summary>
	public StringReadStream(string str, int iBegin, char sep)
	{
		this.m_String = str;
		this.m_iPosition = iBegin;
		this.SetSeparator(sep);
		this.InitDefaultSeparator(StringReadStream.m_SpaceChars);
	}
	protected void Init(string str, int iBegin)
	{
		this.m_String = str;
		this.m_iPosition = iBegin;
		this.InitDefaultSeparator(this.m_Separators);
		this.InitDefaultSeparator(StringReadStream.m_SpaceChars);
	}
	/// <summary>
	/// Clears the 255-entry table and marks space, carriage return, line feed and tab, so
	/// whitespace always separates tokens whatever else is added later.
	/// </summary>
	protected void InitDefaultSeparator(byte[] sep)
	{
		for (int i = 0; i < sep.Length; i++)
		{
			sep[i] = 0;
		}
		sep[32] = 1;
		sep[13] = 1;
		sep[10] = 1;
		sep[9] = 1;
	}
	public void SetSeparator(char c)
	{
		this.InitDefaultSeparator(this.m_Separators);
		// The character code indexes the table directly, so c must be below 255.
		this.m_Separators[(int)c] = 1;
	}
	/// <summary>
	/// Every character of s becomes a separator alongside whitespace; custom separators set earlier
	/// are dropped first.
	/// </summary>
	public void SetSeparator(string s)
	{
		this.InitDefaultSeparator(this.m_Separators);
		for (int i = 0; i < s.Length; i++)
		{
			this.m_Separators[(int)s[i]] = 1;
		}
	}
	protected bool IsSeparator(char c)
	{
		// Characters at or above the table length are never treated as separators.
		return c < this.m_Separators.Length && this.m_Separators[(int)c] == 1;
	}
	protected bool IsSpaceChar(char c)
	{
		return c < StringReadStream.m_SpaceChars.Length && StringReadStream.m_SpaceChars[(int)c] == 1;
	}
	public bool End()
	{
		return this.m_iPosition >= this.m_String.Length;
	}
	/// <summary>
	/// Skips separators, then compares str with the text at the cursor. The cursor moves past str
	/// only when the result is 0, so a failed match leaves the next read where it was. Returns -1
	/// when nothing but separators remains.
	/// </summary>
	public int Match(string str, bool bIgnoreCase)
	{
		this.SkipSeparator();
		if (this.m_iPosition == this.m_String.Length)
		{
			return -1;
		}
		int iResult;
		if (bIgnoreCase)
		{
			iResult = string.Compare(this.m_String, this.m_iPosition, str, 0, str.Length, StringComparison.OrdinalIgnoreCase);
		}
		else
		{
			iResult = string.Compare(this.m_String, this.m_iPosition, str, 0, str.Length, StringComparison.Ordinal);
		}
		if (iResult == 0)
		{
			this.m_iPosition += str.Length;
		}
		return iResult;
	}
	public void SeekCurrent(int iOffset)
	{
		// Moves relative to the cursor and clamps into 0..Length, so an offset of -100 from
		// position 5 lands on 0.
		this.m_iPosition = Mathf.Clamp(this.m_iPosition + iOffset, 0, this.m_String.Length);
	}
	public bool SeekNearLine()
	{
		if (this.m_iPosition >= this.m_String.Length)
		{
			return false;
		}
		if (this.m_String[this.m_iPosition] == '\r')
		{
			if (this.m_iPosition < this.m_String.Length && this.m_String[this.m_iPosition] == '\n')
			{
				this.m_iPosition++;
			}
			return true;
		}
		if (this.m_iPosition > 0 && (this.m_String[this.m_iPosition - 1] == '\r' || this.m_String[this.m_iPosition - 1] == '\n'))
		{
			return true;
		}
		return this.SeekNextLine();
	}
	/// <summary>
	/// Advances past the next line break, consuming a CR LF pair as one break. Returns false only
	/// when already at the end; if no break follows, the cursor stops at the end and true is still
	/// returned.
	/// </summary>
	public bool SeekNextLine()
	{
		if (this.m_iPosition == this.m_String.Length)
		{
			return false;
		}
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] == '\r' || this.m_String[this.m_iPosition] == '\n')
			{
				this.m_iPosition++;
				if (this.m_iPosition < this.m_String.Length && this.m_String[this.m_iPosition] == '\n')
				{
					this.m_iPosition++;
				}
				break;
			}
			this.m_iPosition++;
		}
		return true;
	}
	/// <summary>
	/// Moves the cursor to the first non-separator at or after it and reports whether such a
	/// character exists.
	/// </summary>
	public bool SkipSeparator()
	{
		for (int i = this.m_iPosition; i < this.m_String.Length; i++)
		{
			if (!this.IsSeparator(this.m_String[i]))
			{
				this.m_iPosition = i;
				break;
			}
			this.m_iPosition = i + 1;
		}
		return this.m_iPosition < this.m_String.Length;
	}
	/// <summary>
	/// Reads the color as a hexadecimal uint and converts it with MathSystem.UintToColor32; the
	/// result is true even when nothing was read.
	/// </summary>
	public bool Serialize(ref Color32 clr)
	{
		uint uColor = 0u;
		this.Serialize(ref uColor);
		clr = MathSystem.UintToColor32(uColor);
		return true;
	}
	/// <summary>
	/// Parses an optional minus sign and decimal digits; a separator ends the number and is
	/// consumed. For example, with ',' as a separator, the text -42,7 yields -42 and leaves the
	/// cursor on the 7.
	/// </summary>
	public bool Serialize(ref int iValue)
	{
		iValue = 0;
		if (!this.SkipSeparator())
		{
			return false;
		}
		int i = this.m_iPosition;
		bool bNegative = false;
		if (this.m_String[i] == '-')
		{
			bNegative = true;
			i++;
		}
		this.m_iPosition = i;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] >= '0' && this.m_String[this.m_iPosition] <= '9')
			{
				iValue = iValue * 10 + Convert.ToInt32(this.m_String[this.m_iPosition]) - Convert.ToInt32('0');
			}
			else
			{
				if (this.IsSeparator(this.m_String[this.m_iPosition]))
				{
					this.m_iPosition++;
					break;
				}
				// Any other character returns false, leaving the cursor on it and iValue holding
				// the unsigned digits read so far.
				return false;
			}
			this.m_iPosition++;
		}
		if (bNegative)
		{
			iValue = -iValue;
		}
		return true;
	}
	/// <summary>
	/// Dispatches on type. Null and string read a tag-delimited field, enums are parsed from that
	/// field ignoring case, and the listed value types use the matching Serialize overload and are
	/// returned boxed. For non-string types an empty string or exhausted cursor returns null first.
	/// The overloads' results are ignored, so a failed read returns whatever the overload left in
	/// the local. Unlisted types return null.
	/// </summary>
	public object ReadObject(Type type, char chTag)
	{
		if (type == null || type == typeof(string))
		{
			return this.ReadString(chTag);
		}
		if (string.IsNullOrEmpty(this.m_String) || this.m_iPosition >= this.m_String.Length)
		{
			return null;
		}
		if (type.IsEnum)
		{
			return Enum.Parse(type, this.ReadString(chTag), true);
		}
		if (type == typeof(uint))
		{
			uint uValue = 0u;
			this.Serialize(ref uValue);
			return uValue;
		}
		if (type == typeof(int))
		{
			int iValue = 0;
			this.Serialize(ref iValue);
			return iValue;
		}
		if (type == typeof(float))
		{
			float fValue = 0f;
			this.Serialize(ref fValue);
			return fValue;
		}
		if (type == typeof(bool))
		{
			bool bValue = false;
			this.Serialize(ref bValue);
			return bValue;
		}
		if (type == typeof(Vector2))
		{
			Vector2 vValue2 = Vector2.zero;
			this.Serialize(ref vValue2);
			return vValue2;
		}
		if (type == typeof(Vector3))
		{
			Vector3 vValue3 = Vector3.zero;
			this.Serialize(ref vValue3);
			return vValue3;
		}
		return null;
	}
	/// <summary>
	/// Always reads hexadecimal digits, with or without a 0x prefix, so 10 gives 16 and 0x1F gives
	/// 31. A separator ends the value and is consumed; other characters are passed over without
	/// changing it.
	/// </summary>
	public bool Serialize(ref uint iValue)
	{
		iValue = 0u;
		if (!this.SkipSeparator())
		{
			return false;
		}
		int iStart = this.m_iPosition;
		if (this.m_String[iStart] == '0' && iStart + 1 < this.m_String.Length && (this.m_String[iStart + 1] == 'x' || this.m_String[iStart + 1] == 'X'))
		{
			iStart += 2;
		}
		this.m_iPosition = iStart;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] >= '0' && this.m_String[this.m_iPosition] <= '9')
			{
				iValue = iValue * 16u + Convert.ToUInt32(this.m_String[this.m_iPosition]) - Convert.ToUInt32('0');
			}
			else if (this.m_String[this.m_iPosition] >= 'a' && this.m_String[this.m_iPosition] <= 'f')
			{
				iValue = iValue * 16u + Convert.ToUInt32(this.m_String[this.m_iPosition]) - Convert.ToUInt32('a') + 10u;
			}
			else if (this.m_String[this.m_iPosition] >= 'A' && this.m_String[this.m_iPosition] <= 'F')
			{
				iValue = iValue * 16u + Convert.ToUInt32(this.m_String[this.m_iPosition]) - Convert.ToUInt32('A') + 10u;
			}
			else if (this.IsSeparator(this.m_String[this.m_iPosition]))
			{
				this.m_iPosition++;
				break;
			}
			this.m_iPosition++;
		}
		return true;
	}
	/// <summary>
	/// Reads the integer part into an int, then, if a dot was seen, adds each fractional digit
	/// scaled by 0.1, 0.01 and so on. For example, -3.25 gives 3 plus 0.2 + 0.05, negated to -3.25.
	/// </summary>
	public bool Serialize(ref float fValue)
	{
		int iIntPart = 0;
		// Starting at the string length means no dot was found; the check after the first loop
		// relies on this.
		int iDotPos = this.m_String.Length;
		if (!this.SkipSeparator())
		{
			return false;
		}
		int iStart = this.m_iPosition;
		bool bNegative = false;
		if (this.m_String[iStart] == '-')
		{
			bNegative = true;
			iStart++;
		}
		this.m_iPosition = iStart;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] >= '0' && this.m_String[this.m_iPosition] <= '9')
			{
				iIntPart = iIntPart * 10 + Convert.ToInt32(this.m_String[this.m_iPosition]) - Convert.ToInt32('0');
			}
			else
			{
				if (this.m_String[this.m_iPosition] == '.')
				{
					// The cursor stays on the dot here, and the fraction loop restarts one
					// character after it.
					iDotPos = this.m_iPosition;
					break;
				}
				if (this.IsSeparator(this.m_String[this.m_iPosition]))
				{
					this.m_iPosition++;
					break;
				}
			}
			this.m_iPosition++;
		}
		if (iDotPos >= this.m_String.Length)
		{
			fValue = (float)(bNegative ? (-(float)iIntPart) : ((float)iIntPart));
			return true;
		}
		float fFraction = 0f;
		float fScale = 0.1f;
		this.m_iPosition = iDotPos + 1;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] >= '0' && this.m_String[this.m_iPosition] <= '9')
			{
				fFraction += (float)(Convert.ToInt32(this.m_String[this.m_iPosition]) - Convert.ToInt32('0')) * fScale;
				fScale *= 0.1f;
			}
			else if (this.IsSeparator(this.m_String[this.m_iPosition]))
			{
				this.m_iPosition++;
				break;
			}
			this.m_iPosition++;
		}
		fValue = ((!bNegative) ? ((float)iIntPart + fFraction) : (0f - ((float)iIntPart + fFraction)));
		return true;
	}
	/// <summary>
	/// Sets bValue to true when the next four characters spell true in any letter case, then skips
	/// to just past the next separator. The return value is bValue itself, so reading false also
	/// returns false.
	/// </summary>
	public bool Serialize(ref bool bValue)
	{
		if (!this.SkipSeparator())
		{
			return false;
		}
		int iStart = this.m_iPosition;
		bValue = false;
		if (this.m_iPosition + 3 < this.m_String.Length && (this.m_String[iStart] == 't' || this.m_String[iStart] == 'T') && (this.m_String[iStart + 1] == 'r' || this.m_String[iStart + 1] == 'R') && (this.m_String[iStart + 2] == 'u' || this.m_String[iStart + 2] == 'U') && (this.m_String[iStart + 3] == 'e' || this.m_String[iStart + 3] == 'E'))
		{
			bValue = true;
		}
		this.m_iPosition = iStart;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.IsSeparator(this.m_String[this.m_iPosition]))
			{
				this.m_iPosition++;
				break;
			}
			this.m_iPosition++;
		}
		return bValue;
	}
	public bool Serialize(ref Vector2 Value)
	{
		// Reads x, then y; the && stops at the first failed component and leaves y untouched.
		return this.Serialize(ref Value.x) && this.Serialize(ref Value.y);
	}
	public bool Serialize(ref Vector3 Value)
	{
		// Code 44 is the comma. It becomes a separator while x and y are read, so 1,2,3 splits,
		// and the previous entry is restored before z is read and on each failure path, leaving
		// the table as it was.
		byte bOldComma = this.m_Separators[44];
		this.m_Separators[44] = 1;
		if (!this.Serialize(ref Value.x))
		{
			this.m_Separators[44] = bOldComma;
			return false;
		}
		if (!this.Serialize(ref Value.y))
		{
			this.m_Separators[44] = bOldComma;
			return false;
		}
		this.m_Separators[44] = bOldComma;
		return this.Serialize(ref Value.z);
	}
	/// <summary>
	/// Returns the token up to the next separator without consuming that separator. If the string
	/// ends before any separator, the result is empty even though characters were scanned.
	/// </summary>
	public string ReadSimpleString()
	{
		if (!this.SkipSeparator())
		{
			return string.Empty;
		}
		int iStart = this.m_iPosition;
		int iEnd = -1;
		this.m_iPosition = iStart;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.IsSeparator(this.m_String[this.m_iPosition]))
			{
				iEnd = this.m_iPosition;
				break;
			}
			this.m_iPosition++;
		}
		if (iEnd == -1)
		{
			return string.Empty;
		}
		return this.m_String.Substring(iStart, iEnd - iStart);
	}
	/// <summary>
	/// The token ends at the first separator or tag, but scanning continues to the tag, which is
	/// consumed. With tag '#', the text abc def#ghi returns abc and leaves the cursor on g.
	/// </summary>
	public string ReadSimpleString(char tag)
	{
		if (!this.SkipSeparator())
		{
			return string.Empty;
		}
		int iStart = this.m_iPosition;
		int iEnd = -1;
		this.m_iPosition = iStart;
		while (this.m_iPosition < this.m_String.Length)
		{
			if (this.m_String[this.m_iPosition] == tag)
			{
				if (iEnd == -1)
				{
					iEnd = this.m_iPosition;
				}
				this.m_iPosition++;
				break;
			}
			if (this.IsSeparator(this.m_String[this.m_iPosition]) && iEnd == -1)
			{
				iEnd = this.m_iPosition;
			}
			this.m_iPosition++;
		}
		if (iEnd == -1)
		{
			return string.Empty;
		}
		return this.m_String.Substring(iStart, iEnd - iStart);
	}
	/// <summary>
	/// Reads a field up to tag, CR or LF, treating those as plain text inside double or single
	/// quotes, and consumes the terminator. A field wrapped in double quotes is returned without
	/// them, so the text "a#b"#c gives a#b with the cursor on c.
	/// </summary>
	public string ReadString(char tag)
	{
		if (!this.SkipSeparator())
		{
			return string.Empty;
		}
		int iStart = this.m_iPosition;
		int iEnd = this.m_String.Length;
		// Bit 1 tracks an open double quote and bit 2 an open single quote; masking with -2 or -3
		// clears only that bit.
		int iQuoteState = 0;
		for (int i = iStart; i < this.m_String.Length; i++)
		{
			if (this.m_String[i] == '"')
			{
				if ((iQuoteState & 1) == 0)
				{
					iQuoteState |= 1;
				}
				else
				{
					iQuoteState &= -2;
				}
			}
			else if (this.m_String[i] == '\'')
			{
				if ((iQuoteState & 2) == 0)
				{
					iQuoteState |= 2;
				}
				else
				{
					iQuoteState &= -3;
				}
			}
			else if (iQuoteState == 0 && (this.m_String[i] == tag || this.m_String[i] == '\r' || this.m_String[i] == '\n'))
			{
				iEnd = i;
				break;
			}
		}
		// Moves one past the terminator, or to the end when none was found.
		this.m_iPosition = Mathf.Min(this.m_String.Length, iEnd + 1);
		if (iEnd == iStart)
		{
			return string.Empty;
		}
		// Only a pair of enclosing double quotes is removed; single quotes stay in the result.
		if (this.m_String[iStart] == '"' && this.m_String[iEnd - 1] == '"')
		{
			return this.m_String.Substring(iStart + 1, iEnd - iStart - 2);
		}
		return this.m_String.Substring(iStart, iEnd - iStart);
	}
}
/// <summary>
/// Keeps up to iLivingCount pooled particles alive, refilling them in batches each emission cycle
/// and moving each along the track.
/// </summary>
public class TrackEmitter : EmitterParticle
{
	/// <summary>
	/// Queue of pending start times, sized to iLivingCount on first use; m_iWaitEmitterTimeIndex is
	/// its fill count.
	/// </summary>
	protected int[] m_WaitEmitterTime;
	protected int m_iWaitEmitterTimeIndex;
	public TrackEmitter()
	{
	}
	/// <summary>
	/// Recomputes each live particle from its age, dwTime minus its start time: track position
	/// offset by the emitter start position, keyframed color, rotation and size, and texture frame.
	/// </summary>
	public override void UpdateParticle(int iActionIndex, int dwTime, float fDeltaTime)
	{
		if (this.m_ParticleHead == null)
		{
			return;
		}
		stParticleDef particle = this.m_ParticleHead;
		Vector3 vStartPos = this.m_ParticleRes.vEmitterStartPos;
		for (; particle != null; particle = particle.Next)
		{
			int iElapsed = dwTime - particle.dwStartTime;
			if (this.m_TrackRes != null)
			{
				Vector3 vTangent = Vector3.zero;
				this.CalcEmitterTranslate(iElapsed, ref particle.vCurrentPosition, ref vTangent);
				particle.vCurrentPosition += vStartPos;
			}
			if (this.m_ParticleRes.dwKeyframeFlag != 0)
			{
				int iKeyFrom = 0;
				int iKeyTo = 1;
				float fLerp = 0f;
				// Finds the keyframe pair and blend fraction for this age; color, rotation speed
				// and size all blend between the same two keys.
				this.GetKeyframePosition(iElapsed, ref iKeyFrom, ref iKeyTo, ref fLerp);
				particle.dwColor = this.GetKeyframeColor(iKeyFrom, iKeyTo, fLerp, particle.dwColor);
				// Flag bit 16 enables keyframed rotation speed, integrated over fDeltaTime; the
				// angle wraps by one full turn once it passes 360 or -360.
				if ((this.m_ParticleRes.dwKeyframeFlag & 16) != 0)
				{
					float fRotateSpeed = Mathf.Lerp(this.m_ParticleRes.fRotateVelocity[iKeyFrom], this.m_ParticleRes.fRotateVelocity[iKeyTo], fLerp);
					particle.fCurrentAngle += fRotateSpeed * fDeltaTime;
					if (particle.fCurrentAngle > 360f)
					{
						particle.fCurrentAngle -= 360f;
					}
					else if (particle.fCurrentAngle < -360f)
					{
						particle.fCurrentAngle += 360f;
					}
					// Only non-billboard particles carry plane axes derived from the angle, so
					// only they are rebuilt.
					if (!this.m_ParticleRes.bBillboard)
					{
						this.CalcPlaneAxis(particle.fCurrentAngle, ref particle.vXAxis, ref particle.vYAxis);
					}
				}
				// Flag bit 64 enables keyframed size: the blended x and y factors scale the
				// particle's original size into width and height.
				if ((this.m_ParticleRes.dwKeyframeFlag & 64) != 0)
				{
					particle.fWidth = particle.fOriginSize * Mathf.Lerp(this.m_ParticleRes.vSize[iKeyFrom].x, this.m_ParticleRes.vSize[iKeyTo].x, fLerp);
					particle.fHeight = particle.fOriginSize * Mathf.Lerp(this.m_ParticleRes.vSize[iKeyFrom].y, this.m_ParticleRes.vSize[iKeyTo].y, fLerp);
				}
			}
			if (this.m_ParticleRes.dwTextureAnimCycle > 0)
			{
				// Frame index follows the elapsed time within the cycle. For example, 250 ms into
				// a 1000 ms cycle on a 4x4 sheet gives progress 0.25 and frame floor(4) = 4.
				float fAnimProgress = (float)(iElapsed % this.m_ParticleRes.dwTextureAnimCycle) / (float)this.m_ParticleRes.dwTextureAnimCycle;
				fAnimProgress = Mathf.Clamp(fAnimProgress, 0f, 1f);
				particle.iTexCoordIndex = Mathf.FloorToInt(fAnimProgress * (float)(this.m_ParticleRes.iTextureColumns * this.m_ParticleRes.iTextureRows));
			}
		}
	}
	/// <summary>
	/// Runs in this order: base update, one-time mesh creation, removal of expired particles,
	/// scheduling of new start times, spawning of due ones, queue compaction, then the per-particle
	/// update.
	/// </summary>
	public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
	{
		base.UpdateEmitter(iActionIndex, dwTime, fDeltaTime);
		if (this.m_DynamicMesh == null)
		{
			// Four vertices per particle, sized for the full living count.
			int iVertexCount = this.m_ParticleRes.iLivingCount * 4;
			this.CreateDynamicMesh(iVertexCount);
		}
		stParticleDef prev = null;
		stParticleDef particle = this.m_ParticleHead;
		stParticleDef next;
		// Walks the singly linked list with prev so an expired node can be unlinked from the
		// middle or the head; removed nodes go back to the EffectManager pool.
		for (; particle != null; particle = next)
		{
			next = particle.Next;
			if (particle.dwEndTime <= dwTime)
			{
				EffectManager.Instance.FreeEmitterParticleDef(particle);
				if (prev != null)
				{
					prev.Next = next;
				}
				else
				{
					this.m_ParticleHead = next;
				}
				this.m_iParticleNum--;
			}
			else
			{
				prev = particle;
			}
		}
		if (this.m_WaitEmitterTime == null)
		{
			this.m_WaitEmitterTime = new int[this.m_ParticleRes.iLivingCount];
		}
		// Once per emission cycle, queues enough start times to bring live plus pending particles
		// back to iLivingCount. With 10 living, 6 alive and 1 pending, 3 new times are queued.
		if (dwTime >= this.m_dwEmitterTime)
		{
			this.m_dwEmitterTime = dwTime + this.m_ParticleRes.dwEmissionLifeCycle;
			int iEmitCount = this.m_ParticleRes.iLivingCount - (this.m_iParticleNum + this.m_iWaitEmitterTimeIndex);
			for (int i = 0; i < iEmitCount; i++)
			{
				this.m_WaitEmitterTime[this.m_iWaitEmitterTimeIndex++] = dwTime;
			}
		}
		Vector3 vStartPos = this.m_ParticleRes.vEmitterStartPos;
		int iReady = 0;
		// Spawns queued entries in order until one lies in the future. An entry is consumed even
		// when the pool returns null, so that particle is skipped, not retried.
		for (; iReady < this.m_iWaitEmitterTimeIndex; iReady++)
		{
			if (this.m_WaitEmitterTime[iReady] > dwTime)
			{
				break;
			}
			particle = EffectManager.Instance.GetFreeEmitterParticleDef();
			if (particle != null)
			{
				particle.dwStartTime = this.m_WaitEmitterTime[iReady];
				// A zero emission cycle gives particles no end time; otherwise each lives
				// m_dwLifeCycle from its start.
				if (this.m_ParticleRes.dwEmissionLifeCycle == 0)
				{
					particle.dwEndTime = int.MaxValue;
				}
				else
				{
					particle.dwEndTime = particle.dwStartTime + this.m_dwLifeCycle;
				}
				// Animated textures start at frame 0, a fixed cell index is used as given, and -1
				// picks a random cell from the whole sheet.
				if (this.m_ParticleRes.dwTextureAnimCycle > 0)
				{
					particle.iTexCoordIndex = 0;
				}
				else if (this.m_ParticleRes.iTextureCellIndex != -1)
				{
					particle.iTexCoordIndex = this.m_ParticleRes.iTextureCellIndex;
				}
				else
				{
					particle.iTexCoordIndex = UnityEngine.Random.Range(0, this.m_ParticleRes.iTextureColumns * this.m_ParticleRes.iTextureRows);
				}
				particle.vYAxis = Vector3.up;
				particle.vXAxis = Vector3.left;
				this.InitParticle(particle, iActionIndex, dwTime);
				particle.vCurrentPosition += vStartPos;
				particle.Next = this.m_ParticleHead;
				// Non-billboard particles get axes built from the resource's particle normal,
				// replacing the up and left defaults set above.
				if (!this.m_ParticleRes.bBillboard)
				{
					MathSystem.FindBestAxisVectors(ref this.m_ParticleRes.vParticleNormal, ref particle.vXAxis, ref particle.vYAxis);
				}
				this.m_ParticleHead = particle;
				this.m_iParticleNum++;
			}
		}
		// Shifts the unconsumed entries to the front so the queue stays packed from index 0.
		for (int i = 0; i < this.m_iWaitEmitterTimeIndex - iReady; i++)
		{
			this.m_WaitEmitterTime[i] = this.m_WaitEmitterTime[i + iReady];
		}
		this.m_iWaitEmitterTimeIndex -= iReady;
		this.UpdateParticle(iActionIndex, dwTime, fDeltaTime);
	}
}
/// <summary>
/// Types 1 and 2 interpolate keyPositions at keyTimes, while types 3, 4 and 5 compute positions
/// from equations using the timing PostLoad derives.
/// </summary>
public class TrackResource : UserResourceBase
{
	public int iTrackType;
	public bool bLoop;
	public bool bRotater;
	public float fVelocity;
	public int dwStartTime;
	public int dwMaxTime;
	public Vector3 vBoundsMin;
	public Vector3 vBoundsMax;
	public float fCircleRadius;
	public float fCircleCount;
	public float fColumnTopRadius;
	public float fColumnBottomRadius;
	public float fColumnHeight;
	public float fColumnCircleCount;
	public Vector3[] keyPositions;
	public int[] keyTimes;
	/// <summary>
	/// Angular speed in radians per second, set by PostLoad for types 3, 4 and 5 and multiplied by
	/// seconds in GetEquationTransform.
	/// </summary>
	protected float fCircleAngleVelocity;
	/// <summary>
	/// Cached result of GetTotalDistance; zero means not yet computed, and PostLoad resets it.
	/// </summary>
	private float m_TotalDistance;
	public float fDrawStepSize = 0.1f;
	public Vector3 vRotator = Vector3.zero;
	public Vector3 vOrigin = Vector3.zero;
	private Matrix4x4 m_RotateMatrix = Matrix4x4.identity;
	public static int MaxDrawSegments = 2048;
	public TrackResource()
	{
	}
	public int TrackType
	{
		get
		{
			return this.iTrackType;
		}
		set
		{
			this.iTrackType = value;
		}
	}
	public float DrawStepSize
	{
		get
		{
			return this.fDrawStepSize;
		}
		set
		{
			this.fDrawStepSize = value;
		}
	}
	public Vector3[] GetKeyPosition()
	{
		return this.keyPositions;
	}
	public int[] GetkeyTime()
	{
		return this.keyTimes;
	}
	/// <summary>
	/// Builds a type 3 track and runs PostLoad so its derived timing fields are recomputed for the
	/// circle.
	/// </summary>
	public static TrackResource CreateCircle(float fRadius, float fCircleCount, int dwTime)
	{
		TrackResource track = new TrackResource();
		track.iTrackType = 3;
		track.fCircleRadius = fRadius;
		track.fCircleCount = fCircleCount;
		track.dwMaxTime = dwTime;
		track.PostLoad();
		return track;
	}
	/// <summary>
	/// Converts fVelocity, in units per second, into a cycle length dwMaxTime in milliseconds and
	/// an angular speed. For a type 3 circle of radius 2, one turn and velocity 4: length 12.566,
	/// dwMaxTime floor(3141.59) = 3141, angular speed 6.2832 × 1000 / 3141 ≈ 2.0 radians per
	/// second.
	/// </summary>
	public override void PostLoad()
	{
		base.PostLoad();
		if (this.iTrackType == 4)
		{
			// The column's duration comes from climbing fColumnHeight at fVelocity; 6283.1855 is
			// 2π × 1000, so the spiral completes fColumnCircleCount turns in dwMaxTime.
			this.dwMaxTime = Mathf.FloorToInt(this.fColumnHeight * 1000f / this.fVelocity);
			this.fCircleAngleVelocity = 6283.1855f * this.fColumnCircleCount / (float)this.dwMaxTime;
		}
		else if (this.iTrackType == 3)
		{
			float fLength = 6.2831855f * this.fCircleCount * this.fCircleRadius;
			this.dwMaxTime = Mathf.FloorToInt(fLength * 1000f / this.fVelocity);
			this.fCircleAngleVelocity = 6.2831855f * this.fCircleCount * 1000f / (float)this.dwMaxTime;
		}
		else if (this.iTrackType == 5)
		{
			float fLength = 6.2831855f * this.fCircleRadius;
			this.dwMaxTime = Mathf.FloorToInt(fLength * 1000f / this.fVelocity);
			// 3141.5928 is π × 1000, so this track sweeps half a turn of angle per cycle.
			this.fCircleAngleVelocity = 3141.5928f / (float)this.dwMaxTime;
		}
		this.m_TotalDistance = 0f;
	}
	public override RenderElement CreateRenderElement(bool bStatic)
	{
		return null;
	}
	public int GetTimeMaxValue()
	{
		return this.dwMaxTime;
	}
	public float GetDrawStepSize()
	{
		return this.fDrawStepSize;
	}
	public int keyFrameCount()
	{
		if (this.keyPositions == null)
		{
			return 0;
		}
		return this.keyPositions.Length;
	}
	public void GetBounds(ref Vector3 vMin, ref Vector3 vMax)
	{
		vMin = this.vBoundsMin;
		vMax = this.vBoundsMax;
	}
	public bool TrackHasKeyFrame()
	{
		return this.TrackHasKeyFrame(this.iTrackType);
	}
	/// <summary>
	/// Only types 1 and 2 use keyframes; every other type is computed from equations.
	/// </summary>
	public bool TrackHasKeyFrame(int eType)
	{
		return eType == 1 || eType == 2;
	}
	/// <summary>
	/// Evaluates an equation track at dwTime milliseconds. It builds a local position and
	/// direction, rotates both by m_RotateMatrix and adds vOrigin to the position only. An unknown
	/// type leaves the local position at zero and the direction forward.
	/// </summary>
	private void GetEquationTransform(int dwTime, ref Vector3 vPosition, ref Vector3 vTangent)
	{
		float fSeconds = (float)dwTime * 0.001f;
		Vector3 vPos = Vector3.zero;
		Vector3 vDir = Vector3.forward;
		switch (this.iTrackType)
		{
		// Circle in the XZ plane starting at (0, 0, radius); (z, 0, -x) is perpendicular to the
		// radius and serves as the tangent.
		case 3:
		{
			float fAngle = this.fCircleAngleVelocity * fSeconds;
			vPos.x = this.fCircleRadius * Mathf.Sin(fAngle);
			vPos.z = this.fCircleRadius * Mathf.Cos(fAngle);
			vPos.y = 0f;
			vDir.x = vPos.z;
			vDir.y = 0f;
			vDir.z = -vPos.x;
			break;
		}
		case 5:
		{
			float fAngle = this.fCircleAngleVelocity * fSeconds;
			float fSin = Mathf.Sin(fAngle);
			// The radius varies with the angle, and the tangent is the difference to the point a
			// small angle step ahead rather than an analytic derivative.
			float fRadius = this.fCircleRadius * Mathf.Cos(fAngle) * (4f * fSin * fSin - 1f);
			vPos.x = fRadius * fSin;
			vPos.z = fRadius * Mathf.Cos(fAngle);
			vPos.y = 0f;
			float fNextAngle = fAngle + 0.034906585f;
			fSin = Mathf.Sin(fNextAngle);
			fRadius = this.fCircleRadius * Mathf.Cos(fNextAngle) * (4f * fSin * fSin - 1f);
			Vector3 vNextPos;
			vNextPos.x = fRadius * fSin;
			vNextPos.z = fRadius * Mathf.Cos(fNextAngle);
			vNextPos.y = 0f;
			vDir = vNextPos - vPos;
			break;
		}
		case 4:
		{
			float fAngle = this.fCircleAngleVelocity * fSeconds;
			vPos.y = this.fVelocity * fSeconds;
			// Height rises linearly at fVelocity, and the radius blends from bottom to top by the
			// fraction of height reached, so it is fColumnBottomRadius at time 0.
			float fRadius = Mathf.Lerp(this.fColumnBottomRadius, this.fColumnTopRadius, vPos.y / this.fColumnHeight);
			vPos.x = fRadius * Mathf.Sin(fAngle);
			vPos.z = fRadius * Mathf.Cos(fAngle);
			vDir.x = -vPos.z;
			vDir.z = vPos.x;
			vDir.y = this.fColumnHeight / this.fColumnCircleCount;
			break;
		}
		}
		vPos = this.m_RotateMatrix.MultiplyPoint(vPos);
		// The direction is normalised before rotation, and MultiplyVector applies no translation
		// to it.
		vDir.Normalize();
		vTangent = this.m_RotateMatrix.MultiplyVector(vDir);
		vPosition = vPos + this.vOrigin;
	}
	/// <summary>
	/// With one key, only the position is set and vTangent keeps its incoming value. Otherwise it
	/// finds the first segment whose key times bracket dwTime and blends by the time fraction; for
	/// keyTimes 0, 500, 1000 and dwTime 750 that is segment 1 with fLerp 0.5.
	/// </summary>
	private void GetInterpolationTransform(int dwTime, ref Vector3 vPosition, ref Vector3 vTangent)
	{
		if (this.keyTimes.Length == 1)
		{
			vPosition = this.keyPositions[0];
			return;
		}
		int iSegment = -1;
		for (int i = 0; i < this.keyTimes.Length; i++)
		{
			if (dwTime >= this.keyTimes[i] && dwTime <= this.keyTimes[i + 1])
			{
				iSegment = i;
				break;
			}
		}
		float fLerp = (float)(dwTime - this.keyTimes[iSegment]) / (float)(this.keyTimes[iSegment + 1] - this.keyTimes[iSegment]);
		if (this.iTrackType == 1)
		{
			vPosition = Vector3.Lerp(this.keyPositions[iSegment], this.keyPositions[iSegment + 1], fLerp);
			vTangent = this.keyPositions[iSegment + 1] - this.keyPositions[iSegment];
		}
		else if (this.iTrackType == 2)
		{
			// At either end the missing neighbour is replaced by repeating the end key, so the
			// curve can be evaluated on the first and last segments.
			Vector3 vBefore;
			if (iSegment == 0)
			{
				vBefore = this.keyPositions[0];
			}
			else
			{
				vBefore = this.keyPositions[iSegment - 1];
			}
			Vector3 vAfter;
			if (iSegment + 2 == this.keyTimes.Length)
			{
				vAfter = this.keyPositions[iSegment + 1];
			}
			else
			{
				vAfter = this.keyPositions[iSegment + 2];
			}
			vPosition = Interpolation.Curve3(ref vBefore, ref this.keyPositions[iSegment], ref this.keyPositions[iSegment + 1], ref vAfter, fLerp);
			vTangent = Interpolation.Curve3Tangent(ref vBefore, ref this.keyPositions[iSegment], ref this.keyPositions[iSegment + 1], ref vAfter, fLerp);
		}
		vTangent.Normalize();
	}
	/// <summary>
	/// Evaluates segment iIndex at fraction ft directly, without times; non-keyframe types return
	/// Vector3.zero.
	/// </summary>
	public Vector3 GetTrackPostion(int iIndex, float ft)
	{
		if (this.iTrackType == 1)
		{
			return Vector3.Lerp(this.keyPositions[iIndex], this.keyPositions[iIndex + 1], ft);
		}
		if (this.iTrackType == 2)
		{
			Vector3 vBefore;
			if (iIndex == 0)
			{
				vBefore = this.keyPositions[0];
			}
			else
			{
				vBefore = this.keyPositions[iIndex - 1];
			}
			Vector3 vAfter;
			if (iIndex + 2 == this.keyPositions.Length)
			{
				vAfter = this.keyPositions[iIndex + 1];
			}
			else
			{
				vAfter = this.keyPositions[iIndex + 2];
			}
			return Interpolation.Curve3(ref vBefore, ref this.keyPositions[iIndex], ref this.keyPositions[iIndex + 1], ref vAfter, ft);
		}
		return Vector3.zero;
	}
	/// <summary>
	/// Times before dwStartTime count as 0. Keyframe tracks always wrap by dwMaxTime, equation
	/// tracks only when bLoop is set; with dwStartTime 200, dwMaxTime 1000 and time 1700, elapsed
	/// is 1500 and the wrapped time is 500.
	/// </summary>
	public void GetKeyTransformAtTime(int dwTimeParameter, ref Vector3 vPosition, ref Vector3 vTangent)
	{
		int iElapsed;
		if (dwTimeParameter < this.dwStartTime)
		{
			iElapsed = 0;
		}
		else
		{
			iElapsed = dwTimeParameter - this.dwStartTime;
		}
		if (this.TrackHasKeyFrame(this.iTrackType))
		{
			int iTime = iElapsed % this.dwMaxTime;
			this.GetInterpolationTransform(iTime, ref vPosition, ref vTangent);
		}
		else
		{
			int iTime = iElapsed;
			if (this.bLoop)
			{
				iTime = iElapsed % this.dwMaxTime;
			}
			this.GetEquationTransform(iTime, ref vPosition, ref vTangent);
		}
	}
	/// <summary>
	/// Type 1 returns the straight distance between keys, or 0 for an index outside 0..Length-2;
	/// type 2 approximates the curve length by summing 21 straight chords.
	/// </summary>
	public float CalcSegmentDistance(int iIndex)
	{
		if (this.iTrackType == 1)
		{
			if (iIndex >= 0 && iIndex < this.keyPositions.Length - 1)
			{
				return (this.keyPositions[iIndex + 1] - this.keyPositions[iIndex]).magnitude;
			}
		}
		else if (this.iTrackType == 2)
		{
			Vector3 vBefore;
			if (iIndex == 0)
			{
				vBefore = this.keyPositions[0];
			}
			else
			{
				vBefore = this.keyPositions[iIndex - 1];
			}
			Vector3 vAfter;
			if (iIndex + 2 == this.keyTimes.Length)
			{
				vAfter = this.keyPositions[iIndex + 1];
			}
			else
			{
				vAfter = this.keyPositions[iIndex + 2];
			}
			float fDistance = 0f;
			int iSteps = 21;
			for (int i = 0; i < iSteps; i++)
			{
				Vector3 vFrom = Interpolation.Curve3(ref vBefore, ref this.keyPositions[iIndex], ref this.keyPositions[iIndex + 1], ref vAfter, (float)i / (float)iSteps);
				Vector3 vTo = Interpolation.Curve3(ref vBefore, ref this.keyPositions[iIndex], ref this.keyPositions[iIndex + 1], ref vAfter, ((float)i + 1f) / (float)iSteps);
				fDistance += (vFrom - vTo).magnitude;
			}
			return fDistance;
		}
		return 0f;
	}
	/// <summary>
	/// Computed once and cached: circle length for type 3, average-radius turns plus height for
	/// type 4, 2.25 turns of the radius for type 5, and the sum of segment lengths otherwise. A
	/// total that is truly zero is recomputed on every call.
	/// </summary>
	public float GetTotalDistance()
	{
		if (this.m_TotalDistance == 0f)
		{
			if (this.iTrackType == 3)
			{
				this.m_TotalDistance = 6.2831855f * this.fCircleRadius * this.fCircleCount;
			}
			else if (this.iTrackType == 4)
			{
				float fAverageRadius = (this.fColumnTopRadius + this.fColumnBottomRadius) * 0.5f;
				this.m_TotalDistance = 6.2831855f * fAverageRadius * this.fColumnCircleCount + this.fColumnHeight;
			}
			else if (this.iTrackType == 5)
			{
				this.m_TotalDistance = 6.2831855f * this.fCircleRadius * 2.25f;
			}
			else
			{
				for (int i = 0; i < this.keyPositions.Length - 1; i++)
				{
					this.m_TotalDistance += this.CalcSegmentDistance(i);
				}
			}
		}
		return this.m_TotalDistance;
	}
}
/// <summary>
/// Base for loadable resources: Init stores flags and version, and the virtual hooks do nothing or
/// return null unless a subclass overrides them.
/// </summary>
public class UserResourceBase
{
	protected uint ResourceFlags;
	protected int ResourceVersion;
	public UserResourceBase()
	{
	}
	public void Init(uint indwFlags, int iniVersion)
	{
		this.ResourceFlags = indwFlags;
		this.ResourceVersion = iniVersion;
	}
	public virtual void PostLoad()
	{
	}
	public virtual RenderElement CreateRenderElement(bool bStatic)
	{
		return null;
	}
	public virtual void AddSubResource(UserResourceBase subResource)
	{
	}
}
