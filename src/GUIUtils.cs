using UnityEngine;

public class GUIUtils : MonoBehaviour
{
	private static float zval;
	private static float xval;
	private static float xdashval;
	private static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	
	
	/// <summary>
	/// Stores w/h; zfun multiplies it by ydashval, so the button's width cancels out of the final
	/// height.
	/// </summary>
	private static void xfun(float buttonwidth,float buttonheight)
	{
		 xval=buttonwidth/buttonheight;
	}
	
	/// <summary>
	/// Button width scaled from the 1280 reference width down to the 480 reference size (factor
	/// 0.375).
	/// </summary>
	private static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;
	}
	/// <summary>
	/// Works out to 1280 / button width. A zero width gives an infinite result here and a
	/// non-finite size later.
	/// </summary>
	private static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	private static void zfun()
	{  
		zval=xval*ydashval;
	}
	
	
	
	     
  /// <summary>
  /// Resizes a GUITexture so it keeps its authored share of a 1280-wide layout. The new inset is
  /// Screen.width*w/1280 by Screen.width*h/1280. Example: 200x100 on a 1920-wide screen becomes
  /// 300x150. Both sides follow screen width, so the aspect ratio is kept. The named object must
  /// exist and have a GUITexture, or the lookup throws.
  /// </summary>
  public static GUITexture FindAndFit (string buttonName)
{
		
		
			float minscreenvalue = 480.0f;
			float pageresvalue = 1280;
	
		 GUITexture cloneObject = (GUITexture)GameObject.Find(buttonName).guiTexture;
         float width = cloneObject.gameObject.guiTexture.pixelInset.width;
         float height = cloneObject.gameObject.guiTexture.pixelInset.height;
		
		
		xfun(width,height);
		xdashfun(width,pageresvalue,minscreenvalue);
		ydashfun(minscreenvalue,xdashval);
		zfun();
		
		
		// The inset starts at 0,0, so the texture's transform position marks its lower-left
		// corner.
		cloneObject.pixelInset = new Rect(0.0f,0.0f,(Screen.width/ydashval),(Screen.width/zval));
   		return cloneObject;
   
}

}
