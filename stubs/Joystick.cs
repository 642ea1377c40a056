// Stand-in for the mobile Joystick script of Unity's standard assets: TorretaPlayer reads
// position, the touch inside this object's GUITexture, -1..1 on each axis from its centre,
// zero with no touch on it.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;

	public virtual void Update()
	{
		position = Vector2.zero;
		Rect r = guiTexture.GetScreenRect();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Vector2 p = Input.GetTouch(i).position;
			if (!r.Contains(p) || r.width <= 0 || r.height <= 0) continue;
			position = new Vector2(Mathf.Clamp((p.x - r.x) / r.width * 2 - 1, -1, 1), Mathf.Clamp((p.y - r.y) / r.height * 2 - 1, -1, 1));
			break;
		}
	}
}
