/*
 * Enums for the bloom screen blend choice and the HDR mode setting.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum BloomScreenBlendMode {
		Screen = 0,
		Add = 1,
	}

	public enum HDRBloomMode {
		Auto = 0,
		On = 1,
		Off = 2,
	}
}
