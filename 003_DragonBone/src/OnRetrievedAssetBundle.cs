/*
 * Callback type that passes a Unity AssetBundle and returns nothing.
 */
using UnityEngine;

public delegate void OnRetrievedAssetBundle(AssetBundle bundle);
