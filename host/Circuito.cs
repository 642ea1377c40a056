// The race level CIRCUITO_1 … CIRCUITO_8 and its prefabs (filled in by the next issue).
using UnityEngine;

public static partial class Niveles
{
}
