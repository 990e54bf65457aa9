// Stand-in for the UnityScript runtime (UnityScript.Lang): two scripts import the namespace but use nothing from it.
namespace UnityScript.Lang
{
	public static class UnityBuiltins { }
}
