/*
 * Runs the settings panel. Start fits six of its buttons by name. Checking parks four of them just
 * outside the viewport, waits a second, then slides them in. Update tests each click against the
 * buttons: off toggles test and swaps between the on and off1 textures, and back slides the panel
 * and title away and sends MenuChecking to Menu.
 */
using UnityEngine;
using System.Collections;

public class Msettings: MonoBehaviour
{
	
	public GameObject Menu;
	public GameObject mholder;
	public GameObject lsettings;
	public GameObject mtitle;
	public bool test;
	public Texture on;
	public Texture off1;
	
	public GUITexture sett;
	public GUITexture content;
	public GUITexture off;
	public GUITexture moref;
	public GUITexture fb;
	public GUITexture back;
	
	// Use this for initialization
	void Start ()
	{
		back = GUIUtils.FindAndFit("back");
		
		sett = GUIUtils.FindAndFit("sett");
		
		content = GUIUtils.FindAndFit("content");
		
		off = GUIUtils.FindAndFit("off");
		
		moref = GUIUtils.FindAndFit("moref");
		
		fb = GUIUtils.FindAndFit("fb");
		
	}
	
	IEnumerator Checking()
	{
		
		// A viewport y of 1.5 or -1.5 places a button outside the screen until its tween brings it
		// in.
		off.gameObject.transform.position = new Vector3(off.transform.position.x,1.5f,off.transform.position.z);
		
		
		moref.gameObject.transform.position = new Vector3(moref.transform.position.x,-1.5f,moref.transform.position.z);
	
		fb.gameObject.transform.position = new Vector3(fb.transform.position.x,1.5f,fb.transform.position.z);
		
		back.gameObject.transform.position = new Vector3(back.transform.position.x,-1f,back.transform.position.z);
		yield return new WaitForSeconds(1);
		
		
		
		iTween.MoveTo(off.gameObject, iTween.Hash("y", 0.09f,"time",0.5f,"easeType",iTween.EaseType.easeInBack ));
		iTween.MoveTo(moref.gameObject, iTween.Hash("y", 0.09f,"time",0.5f,"easeType",iTween.EaseType.easeInBack ));
		iTween.MoveTo(fb.gameObject, iTween.Hash("y", 0.13f,"time",0.5f,"easeType",iTween.EaseType.easeOutSine ));
		
		iTween.MoveTo(back.gameObject, iTween.Hash("y", 0.53f,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
		
		
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
			if(Input.GetMouseButtonDown(0))
		{
			
			if(off.GetScreenRect().Contains(Input.mousePosition))
			{
				// test has just been flipped, so exactly one of the two following branches runs.
				test = !test;
				if(test == true)
				{
					off.texture = on;
					print ("sound on");
				}
				
				
				if(test == false)
				{
					off.texture = off1;
					print ("sound off");
				}
				
			}
			
			if(moref.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log ("more games");
			}
			
				if(fb.GetScreenRect().Contains(Input.mousePosition))
			{
				Debug.Log ("facebook");
			}
			
				if(back.GetScreenRect().Contains(Input.mousePosition))
			{
				// Moves lsettings to x -1.5, past the left edge, and returns mtitle to y 0.54.
				iTween.MoveTo(lsettings, iTween.Hash("x",-1.5f,"easeType",iTween.EaseType.easeOutSine ));
				iTween.MoveTo(mtitle,iTween.Hash("y",0.54f,"easeType",iTween.EaseType.easeOutSine ));
				
				Menu.gameObject.SendMessage("MenuChecking");
			}
		
			
			
		}
		
		
	
	}
	
}
