/*
 * Turns this object into an image ad button. Awake picks a texture URL and a link URL by adno,
 * SoFast loads the downloaded texture into this object's Image sprite, and urlredirect opens the
 * link.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class SpriteButtonLeftPos4: MonoBehaviour 
{

	public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
	string textureurl;
	string gameurl;
	public int adno;
	void Awake()
	{
			Debug.Log(adno+"adno");
			// Each adno from 0 to 5 picks one texture and link pair from OBMENOReadXML. Any
			// other value leaves both strings unset.
			if(adno==0)
			{
					textureurl=OBMENOReadXML.Texture1url;
					gameurl=OBMENOReadXML.link1url;
			}
			else if(adno==1)
			{
					textureurl=OBMENOReadXML.Texture2url;
					gameurl=OBMENOReadXML.link2url;
			}
			else if(adno==2)
			{
					textureurl=OBMENOReadXML.Texture3url;
					gameurl=OBMENOReadXML.link3url;
			}
			else if(adno==3)
			{
					textureurl=OBMENOReadXML.Texture4url;
					gameurl=OBMENOReadXML.link4url;
			}
			else if(adno==4)
			{
					textureurl=OBMENOReadXML.Texture5url;
					gameurl=OBMENOReadXML.link5url;
			}
			else if(adno==5)
			{
					textureurl=OBMENOReadXML.Texture6url;
					gameurl=OBMENOReadXML.link6url;
			}
		// Starts only after the URLs are picked so that the coroutine reads them; for any adno
		// outside 0 to 5, textureurl is still unset.
		StartCoroutine ("SoFast");
		}
		IEnumerator SoFast()
		{
				WWW www= new WWW(textureurl);
				yield return www;
				if(www.error==null)
				{
						// The sprite covers the whole downloaded texture, and only a download
						// without an error replaces the current sprite.
						this.GetComponent<Image>().sprite =Sprite.Create(www.texture,new Rect(0,0,www.texture.width,www.texture.height),new Vector2(100f,100f));
				}
		}
		void OnClick()
		{
				urlredirect ();
		}
		public void urlredirect()
		{
				Debug.Log("textureurl"+textureurl);
				Debug.Log("gameurl"+gameurl);
				Application.OpenURL(gameurl);
		}
}
