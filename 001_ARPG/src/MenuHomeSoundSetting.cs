/*
 * Lets the player set background-music, sound-effect and voice volumes with three sliders that
 * start from the saved values, apply each change to the SoundManager as it moves, and save when
 * the menu closes. OnEnable wraps each UISlider in a SmoothSlider and must run before Update,
 * which steps all three every frame. Each callback rounds the value, stores it in LocalSaveData
 * and pushes it to one or more SoundManager channels. While the voice slider is held or dragged,
 * Update plays a sample voice line so the player can hear the level, and it drops the reference on
 * release.
 */
using UnityEngine;

public class MenuHomeSoundSetting : Base
{
    private SoundManager sm;
    public UISlider SliderBGM;
    public UISlider SliderSE;
    public UISlider SliderVOICE;
    private SmoothSlider mBmgSlider;
    private SmoothSlider mSeSlider;
    private SmoothSlider mVoiceSlider;
    private AudioSource mVoiceTest;

    private void OnEnable()
    {
        // The root UIRoot's pixelSizeAdjustment is given to every SmoothSlider, so the component
        // must sit under an NGUI UIRoot.
        UIRoot component = base.transform.root.GetComponent<UIRoot>();
        // Each slider is set from the saved value before its SmoothSlider is built, so the control
        // opens at the last stored volume.
        this.SliderBGM.value = Singleton<LocalSaveData>.GetInstance().m_soundVolBgm;
        this.mBmgSlider = new SmoothSlider(this.SliderBGM, component.pixelSizeAdjustment, 0f, 100f, new SmoothSlider.UpdateDlg(this.SetVolumeUISliderBGM));
        this.SliderSE.value = Singleton<LocalSaveData>.GetInstance().m_soundVolSe;
        this.mSeSlider = new SmoothSlider(this.SliderSE, component.pixelSizeAdjustment, 0f, 100f, new SmoothSlider.UpdateDlg(this.SetVolumeUISliderSE));
        this.SliderVOICE.value = Singleton<LocalSaveData>.GetInstance().m_soundVolVoice;
        this.mVoiceSlider = new SmoothSlider(this.SliderVOICE, component.pixelSizeAdjustment, 0f, 100f, new SmoothSlider.UpdateDlg(this.SetVolumeUISliderVOICE));
    }

    private void OnDisable()
    {
        // UnInit is called on each wrapper before it is released. Update dereferences these fields
        // with no null check, so it must not run after this point.
        this.mBmgSlider.UnInit();
        this.mBmgSlider = null;
        this.mSeSlider.UnInit();
        this.mSeSlider = null;
        this.mVoiceSlider.UnInit();
        this.mVoiceSlider = null;
        // Saving here writes all three volumes to disk once per visit to the menu, not once per
        // slider change.
        Singleton<LocalSaveData>.GetInstance().Save();
    }

    private void Update()
    {
        this.mBmgSlider.Step();
        this.mSeSlider.Step();
        this.mVoiceSlider.Step();
        // Only the voice slider's state drives the sample playback. The BGM and SE sliders are
        // stepped but never inspected.
        SmoothSlider.State mState = this.mVoiceSlider.mState;
        switch (mState)
        {
            case SmoothSlider.State.Hold:
                {
                    // The sample is created once per hold. A later frame in Hold reuses the
                    // existing source instead of starting a second one.
                    if (this.mVoiceTest == null)
                    {
                        this.sm = SoundManager.GetInstance();
                        CardData mainEquipedCard = Singleton<UserStatus>.GetInstance().GetMainEquipedCard(CardData.TYPE.WEAPON);
                        // The clip name comes from the stdId of the main equipped weapon card, so
                        // the sample matches the current weapon.
                        string fileName = "voice_home_" + mainEquipedCard.stdId;
                        this.mVoiceTest = this.sm.Play("voiceTest", SoundManager.VOL_VOICE, fileName, 1f, 1f, false, SoundManager.PlayMode.Normal, 0f);
                    }
                    return;
                }
            case SmoothSlider.State.Draging:
                if (this.mVoiceTest != null)
                {
                    // The source is brought to the stored voice volume each frame so the sample
                    // tracks the drag. If the clip has ended, it is restarted.
                    this.mVoiceTest.volume = Singleton<LocalSaveData>.GetInstance().m_soundVolVoice;
                    if (!this.mVoiceTest.isPlaying)
                    {
                        this.mVoiceTest.Play();
                    }
                }
                return;
        }
        // This is reached only for states other than Hold and Draging, because both of those cases
        // return early.
        if (mState == SmoothSlider.State.UnHold && this.mVoiceTest != null)
        {
            // Only the references are cleared. The AudioSource is not stopped here.
            this.mVoiceTest = null;
            this.sm = null;
        }
    }

    private void SetVolumeUISliderBGM(float value)
    {
        // The value is rounded to two decimals, so 0.456 becomes round(45.6)=46 and then 0.46. The
        // same rounding is used in all three setters.
        float num = Mathf.Round(value * 100f) / 100f;
        Singleton<LocalSaveData>.GetInstance().m_soundVolBgm = num;
        SoundManager instance = SoundManager.GetInstance();
        instance.SetVolume(SoundManager.VOL_BGM, num);
        // The channel level is set first, then the existing BGM sources are reset so music already
        // playing picks up the new level.
        instance.ResetSoundSourceVolume(SoundManager.VOL_BGM);
    }

    private void SetVolumeUISliderSE(float value)
    {
        float num = Mathf.Round(value * 100f) / 100f;
        Singleton<LocalSaveData>.GetInstance().m_soundVolSe = num;
        SoundManager instance = SoundManager.GetInstance();
        instance.SetVolume(SoundManager.VOL_SE, num);
        // The SE level is also sent through the single-argument SetVolume overload and to the
        // "mogumogu" channel, and only that channel's sources are reset.
        instance.SetVolume(num);
        instance.SetVolume("mogumogu", num);
        instance.ResetSoundSourceVolume("mogumogu");
    }

    private void SetVolumeUISliderVOICE(float value)
    {
        float num = Mathf.Round(value * 100f) / 100f;
        Singleton<LocalSaveData>.GetInstance().m_soundVolVoice = num;
        SoundManager instance = SoundManager.GetInstance();
        instance.SetVolume(SoundManager.VOL_VOICE, num);
        // The "voiceTest" channel is updated and reset so the sample started in Update follows the
        // slider as well.
        instance.SetVolume("voiceTest", num);
        instance.ResetSoundSourceVolume("voiceTest");
    }
}
