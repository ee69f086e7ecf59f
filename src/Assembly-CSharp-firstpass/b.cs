/*
 * Declares an empty MonoBehaviour, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class b : MonoBehaviour
{
}
