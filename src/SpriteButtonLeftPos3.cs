/*
 * Each Awake moves the shared counter i from 0 to 1 to 2 to 3 and back to 0, and then downloads
 * textureurl without using the result; a mouse click opens gameurl.
 */
using UnityEngine;
using System.Collections;

public class SpriteButtonLeftPos3: MonoBehaviour 
{

		public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
		public static int i;
		public string textureurl;
		public string gameurl;
		void Awake()
		{
				if(i==0)
				{
						i=1;
				}
				else if(i==1)
				{
						i=2;
				}
				else if(i==2)
				{
						i=3;
				}
				else if(i==3)
				{
						i=0;
				}
		StartCoroutine ("SoFast");
	}
	IEnumerator SoFast()
	{
			WWW www= new WWW(textureurl);
			yield return www;
			if(www.error==null)
			{
			}
	}
		void OnMouseDown()
		{
				urlredirect ();
		}
		public void urlredirect()
		{
				Application.OpenURL(gameurl);
		}
}
