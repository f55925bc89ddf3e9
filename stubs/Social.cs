// Stand-ins for the Facebook and Twitter Android plug-ins (social sign-in and posting): never
// signed in; they print what they are asked.
using System;

public static class FacebookAndroid
{
	public static void init(string appId)
	{
		Console.WriteLine("FACEBOOK init");
	}
}

public class FacebookAndroidEventListener
{
	public static string fbStatus = string.Empty;
}

public class FacebookAndroidManager
{
}

public static class TwitterAndroid
{
	public static void init(string consumerKey, string consumerSecret)
	{
		Console.WriteLine("TWITTER init");
	}

	public static bool isLoggedIn() => false;

	public static void logout()
	{
		Console.WriteLine("TWITTER logout");
	}

	public static void showLoginDialog()
	{
		Console.WriteLine("TWITTER login dialog (not signed in)");
	}
}

public class TwitterAndroidEventListener
{
	public static string fbStatus = string.Empty;

	public void loginDidSucceedEvent(string message)
	{
		Console.WriteLine("TWITTER post: " + fbStatus);
	}
}

public class TwitterAndroidManager
{
}
