using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 界面便捷函数集: child lookup and label/sprite/texture setters for panels, quality colours,
/// time formatting and the level-up tables.
/// </summary>
public static class UnityUtility
{
    /// <summary>
    /// Setting keys of the quality colours, index = quality; qualities outside 2..4 have none and
    /// show the plain text (as GetGoodWayPanelUIScript does).
    /// </summary>
    private static readonly string[] s_QualityColourKeys = { null, null, "Blue", "Violet", "Orange" };

    private static readonly DateTime s_UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    #region - Children -

    /// <summary>
    /// Depth-first search below _Root for a child named _Name. _Result gets the first match, or
    /// null when there is none.
    /// </summary>
    static public void FindChildTraversing(Transform _Root, string _Name, ref GameObject _Result)
    {
        Transform found = FindChild(_Root, _Name);
        _Result = (found != null) ? found.gameObject : null;
    }

    static private Transform FindChild(Transform _Root, string _Name)
    {
        if (_Root == null)
            return null;
        for (int i = 0; i < _Root.childCount; i++)
        {
            Transform child = _Root.GetChild(i);
            if (child.name == _Name)
                return child;
            Transform found = FindChild(child, _Name);
            if (found != null)
                return found;
        }
        return null;
    }

    static private T GetChildComponent<T>(GameObject _Parent, string _ChildName) where T : Component
    {
        if (_Parent == null)
            return null;
        Transform child = FindChild(_Parent.transform, _ChildName);
        if (child == null)
        {
            DebugEx.Warn("Can't find child " + _ChildName + " under " + _Parent.name);
            return null;
        }
        return child.GetComponent<T>();
    }

    static public void SetChildObjectVisible(GameObject _Parent, string _ChildName, bool _Visible)
    {
        if (_Parent == null)
            return;
        Transform child = FindChild(_Parent.transform, _ChildName);
        if (child != null)
            child.gameObject.SetActive(_Visible);
    }

    static public void SetChildObjectValue(GameObject _Parent, string _ChildName, string _Text)
    {
        UILabel label = GetChildComponent<UILabel>(_Parent, _ChildName);
        if (label != null)
            label.text = _Text;
    }

    static public void SetChildObjectValue(GameObject _Parent, string _ChildName, string _Text, Color _Color)
    {
        UILabel label = GetChildComponent<UILabel>(_Parent, _ChildName);
        if (label != null)
        {
            label.text = _Text;
            label.color = _Color;
        }
    }

    /// <summary>
    /// Sets the child label to the localized text of _Key.
    /// </summary>
    static public void SetChildObjectLocalication(GameObject _Parent, string _ChildName, string _Key)
    {
        SetChildObjectValue(_Parent, _ChildName, Localization.instance.Get(_Key));
    }

    static public void SetChildObjectLocalication(GameObject _Parent, string _ChildName, string _Key, Color _Color)
    {
        SetChildObjectValue(_Parent, _ChildName, Localization.instance.Get(_Key), _Color);
    }

    /// <summary>
    /// Puts the icon _IconName of sheet _Atlas on the child UITexture, pixel perfect.
    /// </summary>
    static public void SetChildObjectImage(GameObject _Parent, string _ChildName, string _Atlas, string _IconName)
    {
        SetChildObjectImage(_Parent, _ChildName, _Atlas, _IconName, Vector2.zero);
    }

    /// <summary>
    /// As above; a non-zero _Size fits the icon into that size (keeping its aspect).
    /// </summary>
    static public void SetChildObjectImage(GameObject _Parent, string _ChildName, string _Atlas, string _IconName, Vector2 _Size)
    {
        UITexture uiTexture = GetChildComponent<UITexture>(_Parent, _ChildName);
        if (uiTexture == null)
            return;
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(_IconName, _Atlas);
        if (tex == null)
            return;
        if (_Size == Vector2.zero)
            tex.setUITexture(uiTexture);
        else
            tex.setUITextureAndAdjustItsScale(uiTexture, _Size);
    }

    /// <summary>
    /// Item frame sprite "slot_N_1" of quality N (0 shows as 1) on the child UISprite.
    /// </summary>
    static public void SetSpriteFromQuality(GameObject _Parent, string _ChildName, int _Quality, bool _MakePixelPerfect = false)
    {
        UISprite sprite = GetChildComponent<UISprite>(_Parent, _ChildName);
        if (sprite == null)
            return;
        if (_Quality == 0)
            _Quality = 1;
        sprite.spriteName = "slot_" + _Quality.ToString() + "_1";
        if (_MakePixelPerfect)
            sprite.MakePixelPerfect();
    }

    /// <summary>
    /// Scrolls the list view holding _ListRoot back to its start. The items under _ListRoot are the
    /// draggable panel's pooled items, added before this call, and stay; _Keep is not used.
    /// </summary>
    static public void ResetScrollListView(GameObject _ListRoot, GameObject _Keep)
    {
        UIDraggablePanel view = NGUITools.FindInParents<UIDraggablePanel>(_ListRoot);
        if (view != null)
            view.ResetPosition();
    }

    static public void SetGameObjectLocalX(GameObject _Go, float _X)
    {
        Vector3 pos = _Go.transform.localPosition;
        _Go.transform.localPosition = new Vector3(_X, pos.y, pos.z);
    }

    static public void SetGameObjectLocalY(GameObject _Go, float _Y)
    {
        Vector3 pos = _Go.transform.localPosition;
        _Go.transform.localPosition = new Vector3(pos.x, _Y, pos.z);
    }

    /// <summary>
    /// Lays _Count items of _List from _Start out in a row (a column when _Horizontal is false),
    /// _Interval apart and centred on _Center.
    /// </summary>
    static public void SetUIGameObjectPosCenter(bool _Horizontal, Vector3 _Center, float _Interval, List<Transform> _List, int _Start, int _Count)
    {
        float first = -(_Count - 1) * _Interval * 0.5f;
        LayOut(_Horizontal, _Center, first, _Interval, _List, _Start, _Count);
    }

    /// <summary>
    /// As SetUIGameObjectPosCenter, but the row starts at _Center.
    /// </summary>
    static public void SetUIGameObjectPosOnLeft(bool _Horizontal, Vector3 _Center, float _Interval, List<Transform> _List, int _Start, int _Count)
    {
        LayOut(_Horizontal, _Center, 0f, _Interval, _List, _Start, _Count);
    }

    static private void LayOut(bool _Horizontal, Vector3 _Origin, float _First, float _Interval, List<Transform> _List, int _Start, int _Count)
    {
        if (_List == null)
            return;
        for (int i = 0; i < _Count && _Start + i < _List.Count; i++)
        {
            float offset = _First + i * _Interval;
            Vector3 pos = _Horizontal ? new Vector3(_Origin.x + offset, _Origin.y, _Origin.z)
                                      : new Vector3(_Origin.x, _Origin.y - offset, _Origin.z);
            _List[_Start + i].localPosition = pos;
        }
    }

    /// <summary>
    /// Scales the shown role (a UI copy of a combat instance).
    /// </summary>
    static public void SetRoleAnimationScale(GameObject _Role, Vector3 _Scale)
    {
        if (_Role != null)
            _Role.transform.localScale = _Scale;
    }

    /// <summary>
    /// Puts the UI effect prefab Effect/prefab/_EffectName under _Parent and returns it.
    /// </summary>
    static public GameObject AddUiEffect(string _EffectName, GameObject _Parent)
    {
        GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/" + _EffectName);
        if (prefab == null)
        {
            DebugEx.Warn("Can't load ui effect " + _EffectName);
            return null;
        }
        return NGUITools.AddChild(_Parent, prefab);
    }

    static public void PlayButtonClickSound()
    {
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
    }

    #endregion

    #region - Quality colours -

    /// <summary>
    /// NGUI colour code (e.g. "9A14BD") of an item quality, from the setting table; null when the
    /// quality has no colour.
    /// </summary>
    static private string GetQualityColourCode(int _Quality)
    {
        if (_Quality < 0 || _Quality >= s_QualityColourKeys.Length || s_QualityColourKeys[_Quality] == null)
            return null;
        SettingConfig config = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(s_QualityColourKeys[_Quality]);
        return (config != null) ? config.Value : null;
    }

    static private string ColourText(string _Text, string _Code)
    {
        if (string.IsNullOrEmpty(_Code))
            return _Text;
        return "[" + _Code + "]" + _Text + "[-]";
    }

    /// <summary>
    /// Colour index of a hero quality (an AdvancedNew id): the row's QualityCol; a number that is
    /// no such id is taken as the colour index itself.
    /// </summary>
    static private int GetHeroQualityColour(int _Quality)
    {
        AdvancedNewConfig config;
        if (Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfig().TryGetValue(_Quality, out config))
            return config.QualityCol;
        return _Quality;
    }

    static public Color GetColorFromQuality(int _Quality)
    {
        string code = GetQualityColourCode(_Quality);
        if (string.IsNullOrEmpty(code) || code.Length < 6)
            return Color.white;
        int rgb = Convert.ToInt32(code.Substring(0, 6), 16);
        return new Color(((rgb >> 16) & 0xff) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f, 1f);
    }

    /// <summary>
    /// _Text in the colour of the hero quality _Quality.
    /// </summary>
    static public string GetColourStringByQuality(string _Text, int _Quality)
    {
        return ColourText(_Text, GetQualityColourCode(GetHeroQualityColour(_Quality)));
    }

    /// <summary>
    /// Hero frame sprite of the hero quality _Quality.
    /// </summary>
    static public void SetHeroColourByEvolveStar(UISprite _Sprite, int _Quality)
    {
        if (_Sprite == null)
            return;
        int colour = GetHeroQualityColour(_Quality);
        if (colour <= 0)
            colour = 1;
        _Sprite.spriteName = "slot_" + colour.ToString() + "_1";
    }

    static public string GetItemNameWithQualityColor(int _ItemConfigId)
    {
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ItemConfigId);
        if (config == null)
            return string.Empty;
        return ColourText(Localization.instance.Get(config.NameKey), GetQualityColourCode(config.Quality));
    }

    static public string GetItemNameWithQualityColor(ItemData _Data)
    {
        return ColourText(Localization.instance.Get(_Data._name), GetQualityColourCode(_Data._quality));
    }

    /// <summary>
    /// "need(own)" with own red when short and green when enough, e.g. "10([B22222]3[-])".
    /// </summary>
    static public string GetNeedAndOwnColourString(long _Need, long _Own)
    {
        return _Need.ToString() + "(" + (_Own < _Need ? "[B22222]" : "[098C2B]") + _Own.ToString() + "[-])";
    }

    #endregion

    #region - Attributes and tables -

    /// <summary>
    /// Localisation row of an attribute's name (setting "Shuxing" + id); null when unknown.
    /// </summary>
    static public LocalicationConfig GetBaseAttributeDesc(int _Attribute)
    {
        string key = "Shuxing" + _Attribute.ToString();
        if (!Singleton<ConfigMG>.Ins.m_SettingTable.GetConfig().ContainsKey(key))
            return null;
        return Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfigByKey(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key).Value);
    }

    /// <summary>
    /// An attribute value as shown: the speed percentages are stored scaled by 1000 (1500 is
    /// "1.5%"), the rest as is.
    /// </summary>
    static public string GetProtertyValueString(AllAttributeType _Type, int _Value)
    {
        if (_Type == AllAttributeType.ATKSpeedPercent || _Type == AllAttributeType.MOVSpeedPercent || _Type == AllAttributeType.RegenHPSpeedPercent)
        {
            return ((float)_Value / 1000.0f).ToString("f2").TrimEnd('0').TrimEnd('.') + "%";
        }
        return _Value.ToString();
    }

    /// <summary>
    /// Exp a hero needs to leave level _Level (ActorExp row 110000000 + level).
    /// </summary>
    static public int GetRoleLevelUpExpNeeded(int _Level)
    {
        ActorExpConfig config = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(110000000 + _Level);
        return (config != null) ? config.LevelExp : 0;
    }

    /// <summary>
    /// True when a hero of _Level is at the level cap _MaxLevel and its exp _Exp fills that level.
    /// </summary>
    static public bool GetHeroExpIsMax(int _Level, int _MaxLevel, int _Exp)
    {
        return _Level >= _MaxLevel && _Exp >= GetRoleLevelUpExpNeeded(_Level);
    }

    static private MercenaryExpConfig GetCorpsLevelConfig(int _CorpsLevel)
    {
        foreach (KeyValuePair<int, MercenaryExpConfig> pair in Singleton<ConfigMG>.Ins.m_MercenaryExpTable.GetConfig())
        {
            if (pair.Value.Level == _CorpsLevel)
                return pair.Value;
        }
        DebugEx.Error("Can't find MercenaryExp for corps level " + _CorpsLevel);
        return null;
    }

    /// <summary>
    /// Exp the corps (the player) needs to leave level _CorpsLevel.
    /// </summary>
    static public int GetCorpsLevelUpExpNeeded(int _CorpsLevel)
    {
        MercenaryExpConfig config = GetCorpsLevelConfig(_CorpsLevel);
        return (config != null) ? config.LevelExp : 0;
    }

    /// <summary>
    /// Gold one dig yields at corps level _CorpsLevel (no vip bonus).
    /// </summary>
    static public int GetCorpsLevelGigGoldNum(int _CorpsLevel)
    {
        MercenaryExpConfig config = GetCorpsLevelConfig(_CorpsLevel);
        return (config != null) ? config.DigGoldBase : 0;
    }

    /// <summary>
    /// The shop row that sells item _ItemId; null when none does.
    /// </summary>
    static public ShopConfig GetStoreConfigFromItmeID(int _ItemId)
    {
        foreach (KeyValuePair<int, ShopConfig> pair in Singleton<ConfigMG>.Ins.m_ShopTable.GetConfig())
        {
            if (pair.Value.ItemID == _ItemId)
                return pair.Value;
        }
        return null;
    }

    static public int GetUserID()
    {
        return Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
    }

    /// <summary>
    /// The player's (corps) level.
    /// </summary>
    static public int GetUserLevel()
    {
        return Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel;
    }

    #endregion

    #region - Time -

    /// <summary>
    /// Seconds since 1970-01-01 UTC, with the fraction (TimeMG times a round trip with it).
    /// </summary>
    static public double ConvertToUnixTimestamp(DateTime _Time)
    {
        return (_Time.ToUniversalTime() - s_UnixEpoch).TotalSeconds;
    }

    /// <summary>
    /// Local time of a unix (server) timestamp.
    /// </summary>
    static public DateTime ConvertIntDateTime(long _Seconds)
    {
        return s_UnixEpoch.AddSeconds(_Seconds).ToLocalTime();
    }

    static public string GetSerTimeToLocalTimeString(long _Seconds)
    {
        return ConvertIntDateTime(_Seconds).ToString("yyyy-MM-dd HH:mm:ss");
    }

    static public string GetSerTimeToLocalTimeStringNotSeconds(long _Seconds)
    {
        return ConvertIntDateTime(_Seconds).ToString("yyyy-MM-dd HH:mm");
    }

    static public string FormatTimeHMString(DateTime _Time)
    {
        return _Time.ToString("HH:mm");
    }

    /// <summary>
    /// Unix timestamp of a config date: digits yyyyMMdd[HHmm[ss]], or any form DateTime reads;
    /// an empty string is now.
    /// </summary>
    static public double GetTimeFromString(string _Date)
    {
        if (string.IsNullOrEmpty(_Date))
            return ConvertToUnixTimestamp(DateTime.Now);
        string s = _Date.Trim();
        DateTime time;
        string[] formats = { "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss" };
        if (!DateTime.TryParseExact(s, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out time))
        {
            time = DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal);
        }
        return ConvertToUnixTimestamp(time);
    }

    /// <summary>
    /// Unix timestamp of today at the hour "HMM"/"HHMM" (e.g. "930" is 09:30); an empty string is
    /// now.
    /// </summary>
    static public double GetTimeForHourString(string _Hour)
    {
        if (string.IsNullOrEmpty(_Hour))
            return ConvertToUnixTimestamp(DateTime.Now);
        int hhmm = int.Parse(_Hour.Trim());
        DateTime time = DateTime.Today.AddHours(hhmm / 100).AddMinutes(hhmm % 100);
        return ConvertToUnixTimestamp(time);
    }

    /// <summary>
    /// True when the unix timestamp _Time is a day or more ago.
    /// </summary>
    static public bool IsOverOneDay(long _Time)
    {
        return ConvertToUnixTimestamp(DateTime.Now) - _Time >= 24 * 60 * 60;
    }

    /// <summary>
    /// A count-down as "hh:mm:ss"; below zero shows zero.
    /// </summary>
    static public string GetFormatedTimeCountString(float _Seconds)
    {
        int total = Mathf.Max(0, (int)_Seconds);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", total / 3600, total % 3600 / 60, total % 60);
    }

    /// <summary>
    /// A count-down as "mm:ss" (minutes not wrapped at an hour).
    /// </summary>
    static public string GetFormatedTimeCountStringNoHour(float _Seconds)
    {
        int total = Mathf.Max(0, (int)_Seconds);
        return string.Format("{0:D2}:{1:D2}", total / 60, total % 60);
    }

    #endregion

    #region - Misc -

    /// <summary>
    /// Rounds to _Digits decimals, halves away from zero.
    /// </summary>
    static public float Round(float _Value, int _Digits)
    {
        return (float)Math.Round(_Value, _Digits, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// A message as text (base64 of its protobuf bytes), so it can travel in a chat line.
    /// </summary>
    static public string ObjectToString<T>(T _Object)
    {
        byte[] bytes = null;
        SerializerFunc.Serialize(ref bytes, _Object);
        return Convert.ToBase64String(bytes);
    }

    static public T StringToObject<T>(string _Text)
    {
        return SerializerFunc.Deserialize<T>(Convert.FromBase64String(_Text));
    }

    #endregion
}
