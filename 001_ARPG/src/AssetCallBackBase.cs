/*
 * Base class that holds an asset name and a ready flag for subclasses.
 */
using UnityEngine;

public class AssetCallBackBase {
	protected	bool	m_isReady;
	protected	string	m_assetName;

	public	AssetCallBackBase(){}

	public	bool	IsReady { get{ return m_isReady; } }
	public	string	AssetName{ get{ return m_assetName; } }
}
