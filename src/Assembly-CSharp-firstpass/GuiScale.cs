/*
 * On Start, rescales every active GUIText from a 320 by 640 reference screen. Pixel offsets scale
 * by the width and height ratios separately, and font size scales by the width ratio only.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class GuiScale : MonoBehaviour
{
	public float origW;

	public float origH;

	public GuiScale()
	{
		origW = 320;
		origH = 640;
	}

	public virtual void Start()
	{
		float sizeX = Screen.width / origW;
		float sizeY = Screen.height / origH;
		GUIText[] texts = (GUIText[])Object.FindObjectsOfType(typeof(GUIText));
		foreach (GUIText text in texts) {
			Vector2 offset = text.pixelOffset;
			int pixelSize = text.fontSize;
			text.pixelOffset = new Vector2(offset.x * sizeX, offset.y * sizeY);
			// A 640-wide screen gives sizeX 2, so fontSize 12 becomes 24, and the int cast drops
			// any fraction.
			text.fontSize = (int)(pixelSize * sizeX);
		}
	}
}
