/*
 * Holds a main guide's ID, its config, and its sub-guides keyed by integer.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainGuideData
{
    public int _GuideID;
    public MainGuideConfig _GuideConfig;
    public Dictionary<int, SubGuide> _SubGuides = new Dictionary<int,SubGuide>();
}
