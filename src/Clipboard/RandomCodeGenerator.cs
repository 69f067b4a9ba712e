/*
 * Returns a random six-digit string; because the upper bound is exclusive, the largest possible
 * value is 999998.
 */
using System.Security.Cryptography;

namespace Clipboard
{
	internal class RandomCodeGenerator
	{
		public string GenerateRandomCode()
		{
			return RandomNumberGenerator.GetInt32(100000, 999999).ToString();
		}
	}
}
