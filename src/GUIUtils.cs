/*
 * Resizes a named GUITexture so that it keeps its aspect ratio while its size scales with the
 * screen width relative to a 1280×480 design page. The helper functions pass intermediate values
 * through shared static fields, so they must run in the order FindAndFit calls them.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {
	private static float zval,xval,xdashval,ydashval;
	public static float buttonwidth,buttonheight,pageres,minscreen;
	
	//Call this function to get the z
	static void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = buttonwidth*minscreen/pageres;
	}
	
	static void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	
	static void zfun()
	{
		zval = xval*ydashval;
	}
	
	public static GUITexture FindAndFit(string buttonName)
	{
		float pageresTempX=1280.0f;//pixelInset page width (1280f)
		float pageresTempY=480.0f;//pixelInset page height (480f)


		GUITexture button = GameObject.Find(buttonName).guiTexture;
		float insetwidth = button.pixelInset.width;
		float insetheight = button.pixelInset.height;
		xfun(insetwidth,insetheight);
		xdashfun(insetwidth,pageresTempX,pageresTempY);
		ydashfun(pageresTempY,xdashval);
		zfun();
		// Example: a 128×64 inset gives xval 2, xdashval 128·480/1280 = 48, ydashval 480/48 = 10
		// and zval 20. On a 1280-wide screen the new inset is 1280/10 = 128 wide and 1280/20 = 64
		// high.
		button.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		
		return button;
	}
}
