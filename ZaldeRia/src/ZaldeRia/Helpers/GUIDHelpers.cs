/*
 * Returns a new GUID as 32 lowercase hex digits without hyphens.
 */
using System;

namespace ZaldeRia.Helpers
{
	public sealed class GUIDHelpers
	{
		public static string CleanGUID
		{
			get { return Guid.NewGuid().ToString().ToLower().Replace("-", ""); }
		}
	}
}
