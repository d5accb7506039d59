/*
 * Binds a toggle to LocalSaveData.allowHomeCall: each time the object is enabled the stored flag
 * goes into the toggle, and each toggle change is written back and saved.
 */
using UnityEngine;

public class MenuHomeInviRequestSetting : MonoBhvEx
{
    UiToggleBtn mUiToggleBtn = null;

    protected override void OnInit()
    {
    }

    protected override void LateInit()
    {
        // The toggle is found under BtnAll/Toggle and initialised before its callback is set.
        mUiToggleBtn = transform.BrutalFind("BtnAll/Toggle").GetComponent<UiToggleBtn>();
        mUiToggleBtn.Init();
        mUiToggleBtn.mUiToggleCb = ToggleSetting;
    }

    void OnEnable()
    {
        // mUiToggleBtn is assigned in LateInit, so SecureInit is called before the toggle is used
        // here.
        SecureInit();
        var isOn = Singleton<LocalSaveData>.GetInstance().allowHomeCall;
        mUiToggleBtn.SetState(isOn, true, true);
    }

    void ToggleSetting()
    {
        // Each toggle change is stored and saved at once.
        Singleton<LocalSaveData>.GetInstance().allowHomeCall = mUiToggleBtn.GetState();
        Singleton<LocalSaveData>.GetInstance().Save();
    }
}
