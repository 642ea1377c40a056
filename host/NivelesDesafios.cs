// The menu levels after the main menu: car selection, challenges, information, result and the
// interstitial (filled in by the next issue).
using UnityEngine;

public static partial class Niveles
{
}
