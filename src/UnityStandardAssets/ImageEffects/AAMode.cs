/*
 * Enumerates the anti-aliasing techniques, numbered from zero in order.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public enum AAMode {
		FXAA2,
		FXAA3Console,
		FXAA1PresetA,
		FXAA1PresetB,
		NFAA,
		SSAA,
		DLAA,
	}
}
