/*
 * Keeps one persistent OpenFeintFacade in a static field for score, achievement and dashboard
 * calls. The first instance survives scene loads and creates the facade, and later instances
 * destroy their own GameObject. Start calls init, which initializes the facade only when no user
 * is logged in and it is not yet initialized. Score and achievement submissions go through only
 * for a logged-in user.
 */
using UnityEngine;
using System;

[Serializable]
public class OpenFeintManager : MonoBehaviour
{
	public static OpenFeintFacade openFeint;
	public static OpenFeintManager self;
	private string appName = "My Paper Plane 3";
	
	private string key = "YOUR_OPENFEINT_KEY";
	private string secret = "YOUR_OPENFEINT_SECRET";
	private string id = "YOUR_OPENFEINT_APP_ID";
	
	public virtual void Awake()
	{
		self = this;
		
		// The static facade marks whether an earlier instance already exists. self is overwritten
		// even on the duplicate path.
		if(openFeint == null)
		{
			DontDestroyOnLoad(this);
			openFeint = new OpenFeintFacade();
		} else
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Start()
	{
		init();
	}
	
	/// <summary>
	/// The facade takes the leaderboard name first and the score second. While logged out the score
	/// is dropped without a log message.
	/// </summary>
	public virtual void reportScore(int score, string nm)
	{
		if (openFeint.isUserLoggedIn()) {
        	openFeint.SubmitScore(nm, score);
        }
	}
	
	public virtual void launchAcheivements()
	{
		openFeint.LaunchAchievements();
	}
	
	public virtual void reportAcheivement(int nm)
	{
		if (openFeint.isUserLoggedIn()) {
	        openFeint.UnlockAchievement(nm);
		} else {
			Debug.Log("OPEN FEINT USER NOT LOGIN INIT");
		}
	}
	
	public virtual void init()
	{
		
		if (!openFeint.isUserLoggedIn()) {
			Debug.Log(">>>>>>>ELSE OF:USER NOT LOGGED IN");
			if (!openFeint.isInitialized()) {
				openFeint.Init(appName, key, secret, id, 0);
			}else{
				Debug.Log("OpenFeint already inited");
			}
		}else{
			Debug.Log(">>>>>>>ELSE OF:USER LOGGED IN");
		}
	}
	
	/// <summary>
	/// The name is passed through as the leaderboard ID.
	/// </summary>
	public virtual void openBoard(string name)
	{
		openFeint.LaunchDashboardWithLeaderboardID(name);
	}
}
