/*
 * Resizes a named GUITexture so its pixel inset scales with the real screen width against a
 * 1280-wide reference. The helper methods pass values through shared static fields and must run in
 * the order xfun, xdashfun, ydashfun, zfun. Worked through, the final size is inset × Screen.width
 * / 1280. A 200×100 inset on a 1920-wide screen becomes 300×150, which keeps its aspect ratio.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

    static float zval;
    static float xval;
    static float xdashval;
    static float ydashval;
    public static float buttonwidth = 0f;
    public static float buttonheight = 0f;
    public static float pageres = 0f;
    public static float minscreen = 0f;
	
	static void  xfun (float buttonwidth, float buttonheight) {
        xval = buttonwidth / buttonheight;
    }

	static void  xdashfun (float buttonwidth, float screenwidth, float screenheight) {
        xdashval = buttonwidth * screenheight / screenwidth;
    }

	static void  ydashfun (float screenheight, float xdashval) {
        ydashval = screenheight / xdashval;
    }

	static void  zfun () {
        zval = xval * ydashval;
    }

	public static GUITexture  FindAndFit (string buttonName) {
        float screenwidth = 1280;
        float screenheight = 480;
        GUITexture button = GameObject.Find (buttonName).guiTexture;
        float buttonwidth = button.pixelInset.width;
        float buttonheight = button.pixelInset.height;
        xfun (buttonwidth, buttonheight);
        xdashfun (buttonwidth, screenwidth, screenheight);
        ydashfun (screenheight, xdashval);
        zfun ();
        // Zeroing the inset origin leaves placement to the transform position, which the tweens in
        // LevelComplete move.
        button.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		return button;
	}
	
}
