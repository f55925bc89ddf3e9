// Stand-in for the OpenFeint plug-in (online scores and achievements): a plain sign-in stand-in.
// Init signs the user in; it keeps each submitted score by board and each unlocked achievement id
// and prints every call.
using System;
using System.Collections.Generic;

public class OpenFeintFacade
{
	bool initialized;

	bool loggedIn;

	public Dictionary<string, List<int>> scores = new Dictionary<string, List<int>>();

	public List<int> achievements = new List<int>();

	public bool isUserLoggedIn() => loggedIn;

	public bool isInitialized() => initialized;

	public void Init(string appName, string key, string secret, string id, int flags)
	{
		Console.WriteLine("ONLINE init " + appName + ": user signed in");
		initialized = true;
		loggedIn = true;
	}

	public void SubmitScore(string board, int score)
	{
		if (!scores.TryGetValue(board, out List<int> list))
		{
			scores[board] = list = new List<int>();
		}
		list.Add(score);
		Console.WriteLine("ONLINE score " + score + " to board " + board);
	}

	public void UnlockAchievement(int id)
	{
		if (!achievements.Contains(id))
		{
			achievements.Add(id);
		}
		Console.WriteLine("ONLINE achievement " + id + " unlocked");
	}

	public void LaunchAchievements()
	{
		Console.WriteLine("ONLINE dashboard: achievements (" + achievements.Count + " unlocked)");
	}

	public void LaunchDashboardWithLeaderboardID(string board)
	{
		scores.TryGetValue(board, out List<int> list);
		Console.WriteLine("ONLINE dashboard: leaderboard " + board + " (" + (list == null ? 0 : list.Count) + " scores)");
	}
}
