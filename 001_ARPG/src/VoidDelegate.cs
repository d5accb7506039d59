using UnityEngine;

public delegate void VoidDelegate(GameObject go);
