using System;
using OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB;

namespace Example
{
	internal static class Program
	{
		private static void Main()
		{
			// The host compiles the class in and embeds strings.bin; each offset is that of an entry's length.
			foreach (int offset in new int[] { 0, 14, 2 })
			{
				Console.WriteLine(offset + ": \"" + ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(offset) + "\"");
			}
		}
	}
}
