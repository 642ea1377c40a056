using System;
using UnityEngine;

/// <summary>
/// One of the ten checkpoints of a lap, as a trigger; number 0 is the start and finish line. A car
/// is counted only when its count modulo 10 is this checkpoint's number, so checkpoints must be
/// passed in order: 11 opens lap 2, 21 the last lap and 31 ends the race, as GameLogic expects.
/// </summary>
[Serializable]
public class ManejadorPuntoControl : MonoBehaviour
{
	public int NumeroPuntoControl;

	public virtual void OnTriggerEnter(Collider other)
	{
		// Cars are told apart by the tags ConfiguradorPartida gives them.
		string Etiqueta = other.gameObject.tag;
		if (Etiqueta == "Player") GameLogic.Contador_Coche_Player = Contar(GameLogic.Contador_Coche_Player);
		else if (Etiqueta == "Player2") GameLogic.Contador_Coche_2 = Contar(GameLogic.Contador_Coche_2);
		else if (Etiqueta == "Player3") GameLogic.Contador_Coche_3 = Contar(GameLogic.Contador_Coche_3);
		else if (Etiqueta == "Player4") GameLogic.Contador_Coche_4 = Contar(GameLogic.Contador_Coche_4);
		else if (Etiqueta == "Player5") GameLogic.Contador_Coche_5 = Contar(GameLogic.Contador_Coche_5);
		else if (Etiqueta == "Player6") GameLogic.Contador_Coche_6 = Contar(GameLogic.Contador_Coche_6);
		else if (Etiqueta == "Player7") GameLogic.Contador_Coche_7 = Contar(GameLogic.Contador_Coche_7);
		else if (Etiqueta == "Player8") GameLogic.Contador_Coche_8 = Contar(GameLogic.Contador_Coche_8);
		else if (Etiqueta == "Player9") GameLogic.Contador_Coche_9 = Contar(GameLogic.Contador_Coche_9);
		else if (Etiqueta == "Player10") GameLogic.Contador_Coche_10 = Contar(GameLogic.Contador_Coche_10);
		else if (Etiqueta == "Player11") GameLogic.Contador_Coche_11 = Contar(GameLogic.Contador_Coche_11);
		else if (Etiqueta == "Player12") GameLogic.Contador_Coche_12 = Contar(GameLogic.Contador_Coche_12);
		else if (Etiqueta == "Player13") GameLogic.Contador_Coche_13 = Contar(GameLogic.Contador_Coche_13);
		else if (Etiqueta == "Player14") GameLogic.Contador_Coche_14 = Contar(GameLogic.Contador_Coche_14);
		else if (Etiqueta == "Player15") GameLogic.Contador_Coche_15 = Contar(GameLogic.Contador_Coche_15);
		else if (Etiqueta == "Player16") GameLogic.Contador_Coche_16 = Contar(GameLogic.Contador_Coche_16);
		else if (Etiqueta == "Player17") GameLogic.Contador_Coche_17 = Contar(GameLogic.Contador_Coche_17);
		else if (Etiqueta == "Player18") GameLogic.Contador_Coche_18 = Contar(GameLogic.Contador_Coche_18);
	}

	public virtual int Contar(int Contador)
	{
		if (Contador % 10 == NumeroPuntoControl)
		{
			return Contador + 1;
		}
		return Contador;
	}
}
