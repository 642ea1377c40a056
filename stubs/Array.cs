// Stand-in for UnityScript's runtime class UnityScript.Lang.Array (UnityScript.Lang.dll):
// only the length constructor and ToBuiltin, which the weapon launchers call.
using System;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly int longitud;

		public Array(int length) { longitud = length; }

		/// <summary>A .NET array of that element type and this length.</summary>
		public System.Array ToBuiltin(Type type) { return System.Array.CreateInstance(type, longitud); }
	}
}
