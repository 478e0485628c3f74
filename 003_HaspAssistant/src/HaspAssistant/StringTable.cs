// Stand-in for the obfuscator's string runtime (StringTable), which is not in the repo.
// It decodes nothing: each hidden string comes back as a token made from its id ("s" + id).
// Used by MainForm.
namespace HaspAssistant
{
	internal static class StringTable
	{
		public static string Get(int id)
		{
			return "s" + id;
		}
	}
}
