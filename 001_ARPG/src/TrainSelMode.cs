/*
 * Records which menu mode the player picked and hides this object once a choice is made. OnEnable
 * resets the choice to NO, so GetMode returns NO until a SetSel method runs after each activation.
 * SetChangeMap loads the "Map" scene and leaves the mode unchanged.
 */
using Dorbetor;
using UnityEngine;

/// <summary>
/// 育成モードセレクトMain処理
/// </summary>
public class TrainSelMode : Base
{
	private MenuController.MODE m_mode;

	void OnEnable()
	{
		m_mode = MenuController.MODE.NO;
	}

	public void SetSelTrain()
	{
		m_mode = MenuController.MODE.TRAIN;
		// Deactivating here is the signal that a selection exists; the mode keeps its value while
		// the object is inactive.
		this.gameObject.SetActive( false );
	}

	public void SetSelEvolution()
	{
		m_mode = MenuController.MODE.EVOLUTION;
		this.gameObject.SetActive( false );
	}

    public void SetSelAddon()
    {
        m_mode = MenuController.MODE.ADDON;
        this.gameObject.SetActive(false);
    }

    public void SetSelPharmacy()
    {
        m_mode = MenuController.MODE.PHARMACY;
        this.gameObject.SetActive(false);
    }

	public void SetSelMagic()
	{
		m_mode = MenuController.MODE.MAGIC;
		this.gameObject.SetActive( false );
	}

	public void SetSelEquip()
	{
		m_mode = MenuController.MODE.EQUIP;
		this.gameObject.SetActive( false );
	}

	public void SetSelGacha()
	{
		m_mode = MenuController.MODE.GACHA;
		this.gameObject.SetActive( false );
	}

	public void SetChangeMap()
	{
		Dorbetor.Scene.LoadLevel( "Map", false );
	}

	/// <summary>
	/// Before any selection, this returns NO.
	/// </summary>
	public MenuController.MODE GetMode()
	{
		return m_mode;
	}

}
