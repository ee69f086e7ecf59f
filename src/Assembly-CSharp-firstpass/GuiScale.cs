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
		var sizeX = Screen.width / origW;
		float sizeY = Screen.height / origH;
		GUIText[] t = (GUIText[])Object.FindObjectsOfType(typeof(GUIText)) as GUIText[];
		GUIText t_iterator;
		GUIText[] t_array = t;
		for (int t_keyIndex = 0, t_try = t_array.Length; t_keyIndex < t_try; ++t_keyIndex) {
			t_iterator = t_array[t_keyIndex];
			Vector2 offset = t_iterator.pixelOffset;
			int pixelSize = t_iterator.fontSize;
			t_iterator.pixelOffset = new Vector2((offset.x * sizeX), (offset.y * sizeY));
			t_iterator.fontSize = (int)((pixelSize * sizeX));
		}
	}
}
