// Stand-in for the InLoco Media SDK (InLocoMedia.Api): no ad service, only the call that Ads makes.
namespace InLocoMedia.Api {
	public static class InLocoMediaUnityScript {
		public static string appId;

		public static void initInLocoMedia(string appId, string[] developmentDevices, bool logsEnabled) {
			InLocoMediaUnityScript.appId = appId;
			UnityEngine.Debug.Log("InLoco Media started: " + appId);
		}
	}
}
