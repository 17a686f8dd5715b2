using UnityEngine;

/// <summary>
/// The sound switches: background music and sound effects, kept in PlayerPrefs.
/// </summary>
public class Fmod
{
	private static Fmod s_inst = null;
	public static Fmod Instance
	{
		get
		{
			if (s_inst == null)
			{
				s_inst = new Fmod();
			}
			return s_inst;
		}
	}

	public bool BgmOpen
	{
		get { return PlayerPrefs.GetInt(Config.BgmSettingKey, 1) == 1; }
		set { PlayerPrefs.SetInt(Config.BgmSettingKey, value ? 1 : 0); }
	}

	public bool SoundOpen
	{
		get { return PlayerPrefs.GetInt(Config.SoundSettingKey, 1) == 1; }
		set { PlayerPrefs.SetInt(Config.SoundSettingKey, value ? 1 : 0); }
	}
}
