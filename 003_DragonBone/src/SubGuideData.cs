/*
 * Holds only the configuration for a single sub-guide step.
 */
using UnityEngine;

public class SubGuideData
{
    public SubGuideConfig _GuideConfig;
}
