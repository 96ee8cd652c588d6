/*
 * Each frame, even in edit mode, writes _WaveOffset on the renderer's shared material as WaveSpeed
 * times elapsed time over 20 times _WaveScale. It returns early if there is no renderer or no
 * material.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	[ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {

        void Update()
        {
            Renderer re = GetComponent<Renderer>();
            if (!re)
                return;
            Material mat = re.sharedMaterial;

            if (!mat)
                return;

            Vector4 wd = mat.GetVector("WaveSpeed");
            float _WaveScale = mat.GetFloat("_WaveScale");

            float t = (Time.time/20);
            Vector4 offsetClamped = (wd * (t * _WaveScale ));
            // Repeat wraps each component into 0 to 1, so 2.3 becomes 0.3.
            Vector4 offset4 = new Vector4(Mathf.Repeat(offsetClamped.x, 1.0f), Mathf.Repeat(offsetClamped.y, 1.0f), Mathf.Repeat(offsetClamped.z, 1.0f), Mathf.Repeat(offsetClamped.w, 1.0f));
            mat.SetVector("_WaveOffset", offset4);
        }
    }
}
