using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A draggable panel that shows a long list with a few item objects: the items added with
/// AddChildGameObject stand one after another along the drag axis (the cell size of their UIGrid,
/// or the step between the first two), and as the list scrolls each item is moved on and given
/// the next data index, which the SetItemDataUpdate delegate fills. ItemMaxCount is the length of
/// the data; items past it are hidden.
/// </summary>
public class UIDraggablePanelEx : UIDraggablePanel
{
    private List<GameObject> m_Children = new List<GameObject>();
    private List<int> m_DataIndexs = new List<int>();
    private UIDraggablePanelExItemDataUpdateDelegate m_ItemDataUpdate;
    private int m_ItemMaxCount = 0;
    private Vector3 m_StartPos;
    private Vector3 m_Origin;
    private float m_ItemSize = 0f;

    public int ItemMaxCount
    {
        get { return m_ItemMaxCount; }
        set { m_ItemMaxCount = value < 0 ? 0 : value; }
    }

    void Awake()
    {
        m_StartPos = transform.localPosition;
    }

    void LateUpdate()
    {
        LayoutItems(false);
    }

    public void SetItemDataUpdate(UIDraggablePanelExItemDataUpdateDelegate itemDataUpdate)
    {
        m_ItemDataUpdate = itemDataUpdate;
    }

    public void AddChildGameObject(GameObject child)
    {
        if (m_Children.Count == 0)
        {
            m_Origin = child.transform.localPosition;
        }
        m_Children.Add(child);
        m_DataIndexs.Add(-1);
        m_ItemSize = 0f;
    }

    public GameObject GetChildObject(int objectIndex)
    {
        if (objectIndex < 0 || objectIndex >= m_Children.Count)
            return null;
        return m_Children[objectIndex];
    }

    /// <summary>
    /// The data index shown by the item holding go (go or one of its parents is the item); -1 when
    /// go is in none.
    /// </summary>
    public int GetDataIndexFromChild(GameObject go)
    {
        Transform t = go == null ? null : go.transform;
        while (t != null)
        {
            int index = m_Children.IndexOf(t.gameObject);
            if (index >= 0)
                return m_DataIndexs[index];
            t = t.parent;
        }
        return -1;
    }

    public void removeChild(GameObject child)
    {
        int index = m_Children.IndexOf(child);
        if (index < 0)
            return;
        m_Children.RemoveAt(index);
        m_DataIndexs.RemoveAt(index);
    }

    public void removeAllChild(bool destroy)
    {
        if (destroy)
        {
            foreach (GameObject child in m_Children)
            {
                if (child != null)
                    Object.Destroy(child);
            }
        }
        m_Children.Clear();
        m_DataIndexs.Clear();
        m_ItemSize = 0f;
    }

    /// <summary>
    /// Fills every item again from the data, scrolled back to the first item when asked, else at
    /// the current scroll.
    /// </summary>
    public void UpdateAllItems(bool resetPosition = false)
    {
        if (resetPosition)
            ResetPosition();
        LayoutItems(true);
    }

    /// <summary>
    /// The data index of the first item shown.
    /// </summary>
    public int CalcStartIndex()
    {
        float size = GetItemSize();
        if (size <= 0f)
            return 0;
        int start = Mathf.FloorToInt(GetScrolled() / size);
        int last = m_ItemMaxCount - m_Children.Count;
        if (start > last)
            start = last;
        return start < 0 ? 0 : start;
    }

    /// <summary>
    /// Scrolls so that the data at dataIndex comes first (as far as the list allows).
    /// </summary>
    public void EnsureVisible(int dataIndex)
    {
        float size = GetItemSize();
        if (size <= 0f)
            return;
        float delta = dataIndex * size - GetScrolled();
        MoveRelative(IsVertical() ? new Vector3(0f, delta, 0f) : new Vector3(-delta, 0f, 0f));
        LayoutItems(false);
    }

    /// <summary>
    /// Moves the content by relative, its clip area the other way, as a drag does.
    /// </summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector4 clip = panel.clipRange;
            clip.x -= relative.x;
            clip.y -= relative.y;
            panel.clipRange = clip;
        }
    }

    private bool IsVertical()
    {
        return scale.y != 0f;
    }

    // How far the content has been scrolled from its first position along the drag axis.
    private float GetScrolled()
    {
        Vector3 pos = transform.localPosition;
        return IsVertical() ? pos.y - m_StartPos.y : m_StartPos.x - pos.x;
    }

    private float GetItemSize()
    {
        if (m_ItemSize > 0f || m_Children.Count == 0 || m_Children[0] == null)
            return m_ItemSize;

        UIGrid grid = m_Children[0].transform.parent == null ? null : m_Children[0].transform.parent.GetComponent<UIGrid>();
        if (grid != null)
        {
            m_Origin = Vector3.zero;
            m_ItemSize = IsVertical() ? grid.cellHeight : grid.cellWidth;
        }
        else if (m_Children.Count > 1 && m_Children[1] != null)
        {
            Vector3 step = m_Children[1].transform.localPosition - m_Children[0].transform.localPosition;
            m_ItemSize = Mathf.Abs(IsVertical() ? step.y : step.x);
        }
        return m_ItemSize;
    }

    // Puts item i at the place of data index start + i and fills the items whose data changed
    // (all of them when force).
    private void LayoutItems(bool force)
    {
        if (m_Children.Count == 0)
            return;
        float size = GetItemSize();
        int start = CalcStartIndex();
        for (int i = 0; i < m_Children.Count; ++i)
        {
            GameObject child = m_Children[i];
            if (child == null)
                continue;
            int dataIndex = start + i;
            if (size > 0f)
            {
                Vector3 pos = m_Origin;
                if (IsVertical())
                    pos.y -= dataIndex * size;
                else
                    pos.x += dataIndex * size;
                pos.z = child.transform.localPosition.z;
                child.transform.localPosition = pos;
            }

            bool show = dataIndex < m_ItemMaxCount;
            if (child.activeSelf != show)
                child.SetActive(show);
            if (show && (force || m_DataIndexs[i] != dataIndex))
            {
                m_DataIndexs[i] = dataIndex;
                if (m_ItemDataUpdate != null)
                    m_ItemDataUpdate(child, i, dataIndex);
            }
            else if (!show)
            {
                m_DataIndexs[i] = -1;
            }
        }
    }
}
