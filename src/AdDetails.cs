/*
 * Plain data holder for two sets of three icons (left, right, third). Each icon has an icon URL
 * string, a texture URL string and a Texture2D, and there is no logic here.
 */
using UnityEngine;

public class AdDetails
{
    public string LeftIconURL;
    public string RightIconURL;
    public string ThirdIconURL;
    public string LeftIconTextureURL;
    public string RightIconTextureURL;
    public string thirdIconTextureURL;
    public string LeftIcon1URL;
    public string RightIcon1URL;
    public string ThirdIcon1URL;
    public string LeftIcon1TextureURL;
    public string RightIcon1TextureURL;
    public string thirdIcon1TextureURL;
    public Texture2D LeftIconTexture;
    public Texture2D RightIconTexture;
    public Texture2D ThirdIconTexture;
    public Texture2D LeftIcon1Texture;
    public Texture2D RightIcon1Texture;
    public Texture2D ThirdIcon1Texture;

}
