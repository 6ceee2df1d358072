/*
 * Scales a named GUITexture so its pixel size follows the screen width against a 1280-pixel
 * reference width, keeping the texture's proportions. FindAndFit runs the four helper steps in
 * order. The helpers pass their results through static fields, so each call overwrites the
 * previous call's values, and each helper must run after the one whose field it reads.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour
{
	private static float heightfactor;
	private static float aspect;
	private static float scaledwidth;
	private static float widthfactor;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	
	
	/// <summary>
	/// Stores w/h; heightfactorfun multiplies it by widthfactor, so the button's width cancels out
	/// of the final height.
	/// </summary>
	private static void aspectfun(float buttonwidth,float buttonheight)
	{
		 aspect=buttonwidth/buttonheight;
	}
	
	private static void scaledwidthfun(float buttonwidth,float pageres,float minscreen)
	{
		scaledwidth=buttonwidth*minscreen/pageres;
	}
	private static void widthfactorfun(float minscreen,float scaledwidth)
	{
		widthfactor=minscreen/scaledwidth;
	}
	private static void heightfactorfun()
	{  
		heightfactor=aspect*widthfactor;
	}
	
	
	
	     
  public static GUITexture FindAndFit (string buttonName)
{
		
		
			float minscreenvalue = 480.0f;
			float pageresvalue = 1280;
	
		 GUITexture cloneObject = GameObject.Find(buttonName).guiTexture;
         float width = cloneObject.gameObject.guiTexture.pixelInset.width;
         float height = cloneObject.gameObject.guiTexture.pixelInset.height;
		
		
		// The factors reduce to 1280/width and 1280/height, so minscreenvalue cancels. Example: a
		// 200x100 inset on a 640-wide screen gives widthfactor 6.4 and heightfactor 12.8, so the
		// new inset is 100x50, anchored at the texture's position.
		aspectfun(width,height);
		scaledwidthfun(width,pageresvalue,minscreenvalue);
		widthfactorfun(minscreenvalue,scaledwidth);
		heightfactorfun();
		
		
		cloneObject.pixelInset = new Rect(0.0f,0.0f,(Screen.width/widthfactor),(Screen.width/heightfactor));
   		return cloneObject;
   
}

}
