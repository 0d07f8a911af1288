// Stand-in for the ad, analytics, channel and sign-in SDKs (TalkingDataGA, ThirdPartyPlatform, Singleton<Globals>): no-ops and defaults.
namespace com.tendcloud.tenddata
{
	internal static class NamespaceMarker { }
}

/// <summary>解析・広告 SDK（何もしない）</summary>
public static class TalkingDataGA
{
	public static void DoCallAD(string arg)
	{
	}

	public static void DoSDKCallQuit()
	{
	}

	public static bool IsTapTapInstalled()
	{
		return false;
	}
}

/// <summary>配布チャネル</summary>
public static class ThirdPartyPlatform
{
	public static string ChannelId = "0";
}

/// <summary>サインイン SDK のシングルトン</summary>
public class Singleton<T> where T : new()
{
	public static readonly T Instance = new T();
}

public class Globals
{
	public GameDataManager MGameDataManager = new GameDataManager();

	public class GameDataManager
	{
		public ActorData MActorData = new ActorData();
	}

	public class ActorData
	{
		public string PlayerID = "0";
	}
}
