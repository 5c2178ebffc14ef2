/*
 * Fades the grid material from Transparent toward its starting color while the grid is switched on
 * and the renderer is enabled; otherwise it snaps to Transparent.
 */
using UnityEngine;

public class GridColorizator : MonoBehaviour {

	public Color 	Default		= new Color();
	public Color	Transparent	= new Color();
	public MeshRenderer meshRenderer;
	public float speed = 0.1f;
	private bool gridIsOn = true;

	private void Start()
	{
		// The inspector value of Default is replaced by the material's own color.
		Default = meshRenderer.material.color;
	}

	public void BTN_gridIsOn()
	{
		gridIsOn = true;
	}
	public void BTN_gridIsOff()
	{
		gridIsOn = false;
	}

	private void Update()
	{
		if (gridIsOn)
		{
			// A disabled renderer resets to Transparent, so when it is enabled again it fades in
			// from there.
			if (meshRenderer.enabled) {
				meshRenderer.material.color = Color.Lerp (meshRenderer.material.color, Default, Time.deltaTime * speed);
			} else {
				meshRenderer.material.color = Transparent;
			}

		}
		else
		{
			meshRenderer.material.color = Transparent;
		}
	}
}
