using UnityEngine;

namespace UnityStandardAssets.Water
{
    // This script is attached to a material and will simulate waves
    // by modifying texture coordinates

    [ExecuteInEditMode] // Make water live-update even when not in play mode
    public class WaterBasic : MonoBehaviour
    {
        private void Update()
        {
            var renderer = GetComponent<Renderer>();
            if (!renderer)
            {
                return;
            }
            // sharedMaterial is changed, so every renderer using this material scrolls together.
            var mat = renderer.sharedMaterial;
            if (!mat)
            {
                return;
            }
            var waveSpeed = mat.GetVector("WaveSpeed");
            var waveScale = mat.GetFloat("_WaveScale");

            // For example, with Time.time 50, _WaveScale 2 and WaveSpeed.x 0.3, x = 0.3 × (2.5 ×
            // 2) = 1.5, which Mathf.Repeat wraps to 0.5, keeping each offset in [0, 1).
            var t = (Time.time/20.0f);
            var offsetVector = waveSpeed * (t * waveScale);
            var offsetClamped = new Vector4(Mathf.Repeat(offsetVector.x, 1.0f), Mathf.Repeat(offsetVector.y, 1.0f),
                                            Mathf.Repeat(offsetVector.z, 1.0f), Mathf.Repeat(offsetVector.w, 1.0f));

            mat.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
