using UnityEngine;

/// <summary>
/// Fills item object go (iObjectIndex among the panel's item objects) with the data at iDataIndex.
/// </summary>
public delegate void UIDraggablePanelExItemDataUpdateDelegate(GameObject go, int iObjectIndex, int iDataIndex);
