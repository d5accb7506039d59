/*
 * Empty serializable class; it has no members, so its instances carry no data.
 */
using UnityEngine;

[System.Serializable]
public class DorbetorNullableObject
{
}
