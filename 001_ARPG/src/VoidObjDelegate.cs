/*
 * A callback type taking a GameObject and an untyped extra argument.
 */
using UnityEngine;

public delegate void VoidObjDelegate(GameObject go, object obj);
