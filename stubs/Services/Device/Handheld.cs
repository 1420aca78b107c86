// Stand-in for the phone's full-screen movie player (UnityEngine.Handheld) and the YouTube video
// plug-in that gives it a stream address: no screen or network here, so a movie "plays" at once
// and is reported through Debug.Log.
namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		CancelOnInput,
		Hidden
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFit
	}

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode = FullScreenMovieScalingMode.AspectFit)
		{
			Debug.Log("Movie played: " + path);
			return true;
		}
	}
}

public class YoutubeVideo
{
	/// <summary>The address of the video at the asked quality (360 or 720 lines).</summary>
	public string RequestVideo(string videoId, int quality)
	{
		return "https://www.youtube.com/watch?v=" + videoId + "&vq=" + (quality >= 720 ? "hd720" : "medium");
	}
}
