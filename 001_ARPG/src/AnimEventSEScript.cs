/*
 * Plays a sound-effect enum value by looking up its file path in ActionSoundPlayer and passing
 * that path to SoundManager.
 */
using UnityEngine;


public class AnimEventSEScript : MonoBehaviour {

  ActionSoundPlayer m_sound;
  void Awake()
  {
    m_sound=ActionSoundPlayer.get();
  }

  public void PlaySound(ActionSoundPlayer.SE se)
  {
    string path = m_sound.getFilePath((int)se);
    SoundManager sm = SoundManager.GetInstance();
    sm.SimplePlaySE(path,0.0f);
  }
}
