/*
 * Draws the frame time and frame rate in the top-left corner, using a smoothed frame time.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
		float deltaTime = 0.0f;
	 
		void Update ()
		{
				// Moving average that moves 10% toward each new delta, e.g. from 0.020 toward
				// 0.030 it gives 0.021.
				deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		}
	 
		void OnGUI ()
		{
				int w = Screen.width, h = Screen.height / 2;
				GUIStyle style = new GUIStyle ();
	 
				Rect rect = new Rect (0, 0, w, h * 2 / 25);
				style.alignment = TextAnchor.UpperLeft;
				// Integer math: a 1080-pixel screen gives h 540 and font size 43.
				style.fontSize = h * 2 / 25;
				style.normal.textColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				float msec = deltaTime * 1000.0f;
				float fps = 1.0f / deltaTime;
				string text = string.Format ("{0:0.0} ms ({1:0.} fps)", msec, fps);
				GUI.Label (rect, text, style);
		}
}
