/*
 * Overrides the render queues of this object's materials in Awake, pairing each material with the
 * queue at the same index.
 */
using UnityEngine;


[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour {

    [SerializeField]
    protected int[] m_queues = new int[] { 3000 };

    protected void Awake() {
        var renderer = GetComponent<Renderer>();
        var _materials = renderer.materials;
        // Stops at the shorter array, so unmatched materials keep their queue.
        for (int i = 0; i < _materials.Length && i < m_queues.Length; ++i) {
            _materials[i].renderQueue = m_queues[i];
        }
    }
}
