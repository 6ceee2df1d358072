/*
 * Lets the player pick one of ten levels on a sideways-scrolling strip. Start enables clicks
 * through Levelsel and fits the lbox and L1 to L10 textures. In Update, a click on a button stores
 * its number in BikeSelection.levelselected and loads the garage 3 scene. Touch drags and the
 * Vertical input axis slide swipecontrol sideways, after which its x is clamped.
 */
using UnityEngine;
using System.Collections;

public class LevelSelect : MonoBehaviour
{
	public GameObject settingsholder;
	private bool levels;
	
	public bool moving;
	
	public GUITexture[] L;
	private GUITexture box;
	public GUITexture back;
	public GameObject swipecontrol;
	public float speed;
	
	public GUITexture L1;
	
	public GUITexture L2;
	public GUITexture L3;
	public GUITexture L4;
	public GUITexture L5;
	public GUITexture L6;
	public GUITexture L7;
	public GUITexture L8;
	public GUITexture L9;
	public GUITexture L10;

	public static int levelno = 1;
	/// <summary>
	/// Every level button loads this same scene; only the stored level number differs.
	/// </summary>
	private string level = "garage 3";
	
	void Start()
	{
		Levelsel();
		box = GUIUtils.FindAndFit("lbox");
		
		
		 L1  = GUIUtils.FindAndFit("L1");
		
		 L2 = GUIUtils.FindAndFit("L2");
		 L3 = GUIUtils.FindAndFit("L3");
		 L4 = GUIUtils.FindAndFit("L4");
		 L5 = GUIUtils.FindAndFit("L5");
		 L6 = GUIUtils.FindAndFit("L6");
		 L7 = GUIUtils.FindAndFit("L7");
		 L8 = GUIUtils.FindAndFit("L8");
		 L9 = GUIUtils.FindAndFit("L9");
		 L10 = GUIUtils.FindAndFit("L10");
	}
	
	IEnumerator Icheck()
	{
		yield return new WaitForSeconds(1);
	
		
		
	}
	
	void Levelsel()
	{
		
		levels = true;
		
	}
	
	IEnumerator Rembuttons()
	{
		
		yield return new WaitForSeconds(1);
		
	}
	
	
	void Update ()
	{
		
		
		
		// levels is set true in Start and cleared by LFalse, and it gates all the level buttons.
		if(Input.GetMouseButtonDown(0)&& levels == true)
		{
			if(L1.GetScreenRect().Contains(Input.mousePosition))
			{
				
				BikeSelection.levelselected = 1;
				Application.LoadLevel(level);
			}
			
			
			 
			
			if(L2.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 2;
				Application.LoadLevel(level);
			}
			
				if(L3.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 3;
				Application.LoadLevel(level);
			}
			
				if(L4.GetScreenRect().Contains(Input.mousePosition))
			{
				
				BikeSelection.levelselected = 4;
				Application.LoadLevel(level);
			}
			
				if(L5.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 5;
				Application.LoadLevel(level);
			}
			
			if(L6.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 6;
				Application.LoadLevel(level);
			}
			
				if(L7.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 7;
				Application.LoadLevel(level);
			}
			
				if(L8.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 8;
				Application.LoadLevel(level);
			}
			
				if(L9.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 9;
				Application.LoadLevel(level);
			}
			
				if(L10.GetScreenRect().Contains(Input.mousePosition))
			{
				BikeSelection.levelselected = 10;
				Application.LoadLevel(level);
			}
			
			
			
		}
		
		
		
		
		if( Input.touchCount > 0){
        	if( Input.GetTouch(0).phase == TouchPhase.Moved){
				Vector2 delta = Input.GetTouch (0).deltaPosition;
				// The finger's x movement is negated and scaled by frame time. Example: delta.x of
				// 10 pixels, speed 2 and a 0.02 s frame move the strip by -0.4 units.
				swipecontrol.gameObject.transform.Translate(-delta.x * speed * Time.deltaTime,0,0);
				
        	}
		}
		
		
		// The Vertical axis drives sideways movement, up to 5 units per second at full deflection.
		swipecontrol.gameObject.transform.Translate(Input.GetAxis("Vertical") * 5 * Time.deltaTime,0,0);
		
		// Clamps the strip's x to the range -1.265463 to 0. The clamp runs after this frame's
		// movement, so the strip is never shown past either end.
		if(swipecontrol.gameObject.transform.position.x <= -1.265463f)
		{
			swipecontrol.gameObject.transform.position = new Vector3 (-1.265463f,swipecontrol.transform.position.y,0);
			                                    
		}
		
		
		if(swipecontrol.transform.position.x >= 0)
		{
			swipecontrol.transform.position = new Vector3 (0,swipecontrol.transform.position.y,0);
		}
	}
	
	void LFalse ()
	{
		levels = false;
	}
	
}
