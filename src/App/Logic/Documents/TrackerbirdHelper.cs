// Stand-in for the usage analytics (Trackerbird) that counted which features are used: a plain stand-in that
// sends nothing anywhere and keeps nothing.

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Reports the use of a feature, e.g. a toolbar click. It sends nothing.
	/// </summary>
	public static class TrackerbirdHelper
	{
		public static void FeatureTrack(string category, string feature)
		{
		}
	}
}
