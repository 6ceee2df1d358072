/*
 * Shows the end-of-race screens and handles their buttons. Rank1 to Rank3 record progress, tell
 * the player object it won and build the level-complete screen. Rank4 and Rank5 tell it it lost
 * and build the failed screen. Each path sets its flag, fits its GUITextures, then starts a
 * coroutine that waits 3 seconds before stopping the race, filling in score and time, animating
 * the panel and requesting ads. Update reads the two flags to decide which buttons a click is
 * tested against, so those button fields must already be fitted when a flag turns true.
 */
using UnityEngine;
using System.Collections;

public class Inlevelrank : MonoBehaviour
{
	
	private GUITexture speed;
	/// <summary>
	/// Found by name in Awake and deactivated when either result panel appears.
	/// </summary>
	private GameObject racemanager;
	public GameObject player;
	/// <summary>
	/// Level number that a win unlocks; it is compared with, and may be written to, the saved
	/// "currentLevel" value.
	/// </summary>
	public int nextno;
	public bool lcompleted = false;
	public bool lfailed = false;
	public GUIText fscore;
	public GUIText ftime;
	public GUIText lscore;
	public GUIText ltime;
	public GameObject Levelcomp;
	public GameObject Levelfail;
	public GUITexture lc;
	public GUITexture lfail;
	public GUITexture sidedecor;
	public GUITexture postionorb;
	public GUITexture one;
	public GUITexture two;
	public GUITexture three;
	public GUITexture achvmnt;
	public GUITexture leaderboard;
	public GUITexture fb;
	public GUITexture nextlevel;
	public GUITexture more;
	public GUITexture retry;
	public GUITexture home;
	public GUITexture sidedecorf;
	public Texture five;
	public Texture four;
	public GUITexture money;
	public GUITexture time;
	public string  homelevel = "3d menu";
	public string  nlevel = "3d menu";
	
	//Level complete
	private GUITexture lcback;				 
	private GUITexture Bg ;				 
	private GUITexture Fb ;				 
	private GUITexture Levelstatus;				 
	private GUITexture Next;				 
	private GUITexture Replay;				 
	private GUITexture Screenpage;				 
	private GUITexture Star;				 
	private GUITexture Timebar ;			
	private GUITexture completetitle;				
	
	//Level failed
	private GUITexture failedbg;				
	private GUITexture ftimebar;				
	private GUITexture fstar;				
	private GUITexture fretry ;				
	private GUITexture failedtitle;				
	private GUITexture fscreenpage;				
	public GameObject MgBtn;
	
	/// <summary>
	/// Both result panels and their score texts start hidden, and both flags are reset, so Update
	/// ignores clicks until a Rank method runs.
	/// </summary>
	void Awake()
	{
		
		
		 speed = GUIUtils.FindAndFit("SPEED");
		// GUITexture positions are in viewport units, so 0.03, 0.08 puts the speed display near
		// the lower-left corner on any screen size.
		speed.transform.position = new Vector3(0.03f,0.08f,0);
		racemanager = GameObject.Find("_RaceManager");
		Levelcomp.gameObject.active = false;
		Levelfail.gameObject.active = false;
		lscore.gameObject.active = false;
		ltime.gameObject.active = false;
		fscore.gameObject.active = false;
		ftime.gameObject.active = false;
		lfailed = false;
		lcompleted = false;
		// The player is looked up later rather than here; see FindPlayer.
		StartCoroutine("FindPlayer");
		
		// Keeps the screen from dimming during a race.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
	
	
	
	void addDelayLFail ()
	{
		
	}
	
	
	
	IEnumerator Anim()
	{
		yield return new WaitForSeconds(5.5f);
		iTween.MoveTo(more.gameObject,iTween.Hash("y",0.15f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(nextlevel.gameObject,iTween.Hash("y",0.15f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(retry.gameObject,iTween.Hash("y",0.15f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(achvmnt.gameObject,iTween.Hash("x",0.06f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("x",0.12f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(home.gameObject,iTween.Hash("y",0.65f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(time.gameObject,iTween.Hash("y",0.335f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(money.gameObject,iTween.Hash("y",0.335f,"easeType",iTween.EaseType.easeOutSine ));
		iTween.MoveTo(fb.gameObject,iTween.Hash("x",0.43f,"easeType",iTween.EaseType.easeOutSine ));
		lscore.gameObject.active = true;
		ltime.gameObject.active = true;
		
	}
	
	void addDelayLCompl ()
	{
	}
	
	void delaySubmitScore()
	{
	}
	
	
	
	
	void Rank1()
	{
		
		
		// Reads the saved progress, falling back to the current LevelNum when none is stored, and
		// raises it to nextno unless it is already higher. Example: saved 3 with nextno 4 stores
		// 4; saved 6 with nextno 4 leaves 6 stored.
		if(PlayerPrefs.GetInt("currentLevel", mynewmeu.LevelNum)<= nextno)
		{	
			mynewmeu.LevelNum = nextno;
			PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
			
		}
		
		
		player.gameObject.SendMessage("YouWin");
	    // The in-memory values are set to nextno regardless, even when the saved value stayed
	    // higher.
	    mynewmeu.levelstoopen = nextno;
		BikeSelection.levelselected = nextno;
		mynewmeu.LevelNum = nextno;
		lcompleted = true;
		// lcompleted is set before LevelCompleted fits the buttons, but both happen within this
		// call, so the next Update already sees fitted buttons.
		LevelCompleted();
	}
	
	
	void Rank2()
	{
		
		if(PlayerPrefs.GetInt("currentLevel", mynewmeu.LevelNum) <= nextno)
		{
			mynewmeu.LevelNum = nextno;
			PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
		}
		
		
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen = nextno;
		BikeSelection.levelselected = nextno;
		mynewmeu.LevelNum = nextno;
		lcompleted = true;
		LevelCompleted();
	
		Second();
	}
	
	
	void Rank3()
	{
		
		if(PlayerPrefs.GetInt("currentLevel", mynewmeu.LevelNum)<= nextno)
		{
			mynewmeu.LevelNum = nextno;
			PlayerPrefs.SetInt("currentLevel",mynewmeu.LevelNum);
		}
		
		
		player.gameObject.SendMessage("YouWin");
		mynewmeu.levelstoopen = nextno;
		BikeSelection.levelselected = nextno;
		mynewmeu.LevelNum = nextno;
		lcompleted = true;
		LevelCompleted();
	
		Third();
	}
	
	void LevelCompleted()
	{
		speed.guiTexture.enabled = false;
		
		Bg = GameObject.Find("Bg").guiTexture;
		// The inset is centred on the texture's position and spans the whole screen, so placing it
		// at viewport 0.5, 0.5 covers the display.
		Bg.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		Bg.transform.position = new Vector3(0.5f,0.5f,Bg.transform.position.z);		
		Fb = GUIUtils.FindAndFit("Fb");
		Levelstatus= GUIUtils.FindAndFit("Levelstatus");
		lcback = GUIUtils.FindAndFit("lc-back");
		completetitle = GUIUtils.FindAndFit("complete");
		Next = GUIUtils.FindAndFit("Next");
		Replay = GUIUtils.FindAndFit("Replay");
		Screenpage = GUIUtils.FindAndFit("Screenpage");
		Star = GUIUtils.FindAndFit("Star");
		Timebar = GUIUtils.FindAndFit("Timebar");
		
		Invoke("delaySubmitScore",0.5f);
		
		GSConfig.checkAchievments();
		
	
		// Score text, animations and ads wait in Levelcompleteup. FindAndFit only resizes the
		// insets, so the textures keep their scene positions until the tweens move them.
		StartCoroutine("Levelcompleteup");
		
	}
	
	void First()
	{
		
	}
	
	
	
	void Second()
	{
		
		
	}
	
	void Third()
	{
		
		
	}
	
	public void LevelFailed()
	{
		
		
		
		 speed.guiTexture.enabled = false;
		
		failedbg = GameObject.Find("failedbg").guiTexture;
		// Same full-screen sizing as the completion background.
		failedbg.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		failedbg.transform.position = new Vector3(0.5f,0.5f,failedbg.transform.position.z);
		ftimebar = GUIUtils.FindAndFit("ftimebar");
		failedtitle = GUIUtils.FindAndFit("Failed");
		fscreenpage = GUIUtils.FindAndFit("fscreenpage");
		fretry = GUIUtils.FindAndFit("fretry");
		fstar = GUIUtils.FindAndFit("fstar");
	
		StartCoroutine("LevelFailedup");
		
	}
	
	/// <summary>
	/// fstar is assigned only inside LevelFailed, so the texture swap has to come after that call.
	/// </summary>
	void Rank4()
	{
		player.gameObject.SendMessage("YouLose");
		
		lfailed = true;
		LevelFailed();
		fstar.guiTexture.texture = four;
	}
	
	/// <summary>
	/// Same as Rank4 but shows the five texture.
	/// </summary>
	void Rank5()
	{
		player.gameObject.SendMessage("YouLose");
		
		lfailed = true;
		LevelFailed();
		fstar.guiTexture.texture = five;
	}
	
	
	
	void Update ()
	{
		
		// Each button is tested with its own if, so a click inside overlapping rects runs every
		// matching action.
		if(Input.GetMouseButtonDown(0)&& lcompleted == true)
		
		{
			
			if(Replay.GetScreenRect().Contains(Input.mousePosition))
			{
				
				// Reloads the current scene, restarting the race.
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if(Screenpage.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				mynewmeu.numbers =4;
				Application.LoadLevel("new menu");
				
				
			}
			
			if(Next.GetScreenRect().Contains(Input.mousePosition))
			{
				
					Application.LoadLevel("garage 3");
			}
			
			if(Fb.GetScreenRect().Contains(Input.mousePosition))
			{
				
				print("facebook");
				IntegerAdsManager.Instance.Share();
			}		
			
			
			
		}
		
		// The failed screen has two buttons: fretry reloads this scene and fscreenpage returns to
		// the menu the same way the completion screen does.
		if(Input.GetMouseButtonDown(0)&& lfailed == true)
		{
			
			
			 if(fretry.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			
			 if(fscreenpage.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				mynewmeu.numbers =4;
				Application.LoadLevel("new menu");
				
				
			}
			
			
			
		}
		
	}
	
	/// <summary>
	/// Waits 3 seconds, then replaces player with the object tagged Player. A Rank call before then
	/// acts on whatever player already held, such as a value set on the public field.
	/// </summary>
	IEnumerator FindPlayer()
	{
		yield return new WaitForSeconds(3);
		player = GameObject.FindWithTag("Player"); 
	}
	
	/// <summary>
	/// Runs 3 seconds after a win and disables the race manager and the player's MotorGUI before
	/// showing the results.
	/// </summary>
	IEnumerator Levelcompleteup()
	{
		yield return new WaitForSeconds(3);	
			racemanager.gameObject.SetActive(false);
			player.GetComponent<MotorGUI>().enabled = false;
			lscore.gameObject.active = true;
			ltime.gameObject.active = true;		
		
			lscore.guiText.text = MotorControl.score.ToString();
			// Font size is 2% of screen width, truncated: a width of 1280 gives 25.
			lscore.guiText.fontSize = (int)(Screen.width * 0.02f);		
			ltime.guiText.text = RaceUIMobileSample.time;		
			ltime.guiText.fontSize = (int)(Screen.width * 0.02f);		
		
			// Positions are in viewport units; a z of 4 draws the text above GUI elements with
			// lower z.
			lscore.gameObject.transform.position = new Vector3(0.22f,0.46f,4);
			ltime.gameObject.transform.position = new Vector3(0.748f,0.46f,4);
			
			iTween.FadeTo(Bg.gameObject,iTween.Hash("alpha",0.45,"time",0.5,"delay", 1.5,"easeType","easeOutExpo"));
			iTween.FadeTo(lcback.gameObject,iTween.Hash("alpha",0.45,"time",0.5,"delay", 1.5,"easeType","easeOutExpo"));
			iTween.FadeTo(completetitle.gameObject,iTween.Hash("alpha",0.8,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			
			// Delays stagger the entrance: Screenpage moves at 0.4 s, Fb at 0.6, Levelstatus and
			// Next at 0.7 and Replay at 0.8, while Bg and lcback fade at 1.5.
			iTween.MoveTo(Screenpage.gameObject,iTween.Hash("y",0.13,"time",0.5,"delay",0.4,"easeType","easeOutExpo"));
			iTween.MoveTo(Fb.gameObject,iTween.Hash("y",0.13,"time",0.5,"delay",0.6,"easeType","easeOutExpo"));
			iTween.MoveTo(Levelstatus.gameObject,iTween.Hash("y",0.26,"time",0.5,"delay",0.7,"easeType","easeOutExpo"));
			
			iTween.FadeTo(Star.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			// Star shrinks to zero scale with an elastic ease.
			iTween.ScaleTo(Star.gameObject,iTween.Hash("x",0,"y",0,"delay", 0.5,"easeType","easeInElastic"));
			
			iTween.MoveTo(Next.gameObject, iTween.Hash("y",0.13,"time",0.5,"delay",0.7,"easeType","easeOutExpo"));
			iTween.MoveTo(Replay.gameObject, iTween.Hash("y",0.13,"time",0.5,"delay",0.8,"easeType","easeOutExpo"));
			
			iTween.FadeTo(Timebar.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			
			// A z of -9 draws the time bar behind elements with higher z, such as the score texts.
			Timebar.transform.position = new Vector3(Timebar.transform.position.x,Timebar.transform.position.y,-9);
		
			iTween.FadeTo(Star.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			
		
			
			Invoke("addDelayLCompl",1.05f);
			
			
			
			
			// Ads are requested only after the result panel has been set up, tagged with the
			// level-complete state.
			IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
			IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
			
			
	}
	
	/// <summary>
	/// Failure counterpart of Levelcompleteup; the score is always shown as 0 and the ads use the
	/// level-fail state.
	/// </summary>
	IEnumerator LevelFailedup()
	{
		yield return new WaitForSeconds(3);	
			racemanager.gameObject.SetActive(false);
			player.GetComponent<MotorGUI>().enabled = false;
			fscore.gameObject.active = true;
			ftime.gameObject.active = true;		
			fscore.guiText.text ="0";
			fscore.guiText.fontSize = (int)(Screen.width * 0.02f);		
			ftime.guiText.text = RaceUIMobileSample.time;		
			ftime.guiText.fontSize = (int)(Screen.width * 0.02f);		
		
			fscore.gameObject.transform.position = new Vector3(0.22f,0.47f,4);
			ftime.gameObject.transform.position = new Vector3(0.748f,0.47f,4);
			
			iTween.FadeTo(failedbg.gameObject,iTween.Hash("alpha",0.45,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			iTween.FadeTo(ftimebar.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			iTween.FadeTo(fstar.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			iTween.FadeTo(failedtitle.gameObject,iTween.Hash("alpha",0.45,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			
			iTween.ScaleTo(fstar.gameObject,iTween.Hash("x",0,"y",0,"delay", 0.5,"easeType","easeInElastic"));
		
			iTween.MoveTo(fscreenpage.gameObject,iTween.Hash("y",0.2,"time",0.5,"delay",0.4,"easeType","easeOutExpo"));
		
			iTween.FadeTo(fretry.gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay", 0.5,"easeType","easeOutExpo"));
			
			ftimebar.transform.position = new Vector3(ftimebar.transform.position.x,ftimebar.transform.position.y,-9);
			
			Invoke("addDelayLFail",1.4f);
			
			
			
			IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
			IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
			
			
	}
	
}
