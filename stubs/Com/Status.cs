// Stand-in for the Google Play Games plugin's Status binding (a device API, not rebuilt): the type
// that src/Com/Google/Android/Gms/Common/Api/Result.cs names. Nothing calls it.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
}
