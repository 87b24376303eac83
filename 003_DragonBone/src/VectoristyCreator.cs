/*
 * A component that only holds a public list of Transform points.
 */
using UnityEngine;
using System.Collections.Generic;

public class VectoristyCreator : MonoBehaviour
{
    public List<Transform> points;
}
