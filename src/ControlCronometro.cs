/*
 * Counts down from 20 seconds. IniciarCronometro fixes the end time, and each Cronometro call
 * recomputes the seconds left and an "mm:ss" string that the getters return.
 */
using UnityEngine;

public class ControlCronometro : MonoBehaviour
{
	private float StartTime;
	private float TiempoCrono;
	private float TiempoTotal;
	private string TextTime;
	
	public ControlCronometro (){
		this.StartTime = 20;
	}
	
	public void Cronometro() {
		TiempoCrono = TiempoTotal - Time.time;
		int minutos =(int)((TiempoCrono) / 60);
		// 75.4 seconds left gives 1 minute and 15 seconds, shown as "01:15".
		int segundos = (int)((TiempoCrono) % 60);
		this.TextTime = string.Format("{0:00}:{1:00}", minutos, segundos);
	}
	
	public float TiempoCronoNumerico (){
		return this.TiempoCrono;
	}
	
	public string TiempoCronoTexto (){
		return this.TextTime;
	}	
	
	public void IniciarCronometro (){		
		this.TiempoCrono = this.StartTime;			
		this.TiempoTotal = this.StartTime + Time.time;
	}
}
