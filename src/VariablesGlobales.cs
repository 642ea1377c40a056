/*
 * Static values shared across scenes: selected car, circuit, challenge, music flag, last place and
 * vehicles destroyed.
 */
using UnityEngine;

[System.Serializable]
public class VariablesGlobales : MonoBehaviour {

	public static int CocheSeleccionado;
	public static bool ReproducirMusica = true;
	public static string Circuito = "CIRCUITO_1";
	public static int Desafio = 1;
	public static int PosicionPlayerUltimaCarrera = 10;
	public static int VehiculosDestruidos;

}
