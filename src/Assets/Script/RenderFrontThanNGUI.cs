/*
 * Forces this renderer and its direct children to one render queue (default 4000), intended to
 * draw above NGUI.
 */
using UnityEngine;

public class RenderFrontThanNGUI : MonoBehaviour {
	
	#region inspector_property
	[SerializeField]
	private int _RenderQueue = 4000; 
	#endregion inspector_property

	#region method

	void Start () {
		renderer.material.renderQueue = _RenderQueue;

		Transform myTransform = this.transform;
		for (int i = 0; i < myTransform.childCount; i++) {
			myTransform.GetChild(i).gameObject.renderer.material.renderQueue = _RenderQueue;
		}
	}
	#endregion method
}
