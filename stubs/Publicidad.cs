// Stand-in for Publicidad, the game's bridge to the AdMob ad plug-in (an ad service, not
// rebuilt): it prepares one interstitial, shows it only once prepared, and counts the ads shown
// so the host can print them.
public static class Publicidad
{
	static bool preparado;

	public static int IntersticialesMostrados { get; private set; }

	public static void IniciarIntersticialAdmob() { preparado = true; }

	public static void MostrarIntersticialAdmob()
	{
		if (!preparado) return;
		preparado = false;
		IntersticialesMostrados++;
	}

	internal static void Reiniciar() { preparado = false; IntersticialesMostrados = 0; }
}
