/*
 * A component that only holds lists of shaders, materials and textures.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResReferencer : MonoBehaviour
{
	public List<Shader> m_Shaders;
	public List<Material> m_Materials;
	public List<Texture> m_Textures;

	public ResReferencer()
	{
	}
}
