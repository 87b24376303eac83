/*
 * A Localization subclass whose Start and Update add no behaviour.
 */
using UnityEngine;

public class LocalizationConfig : Localization {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
