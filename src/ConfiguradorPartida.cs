/*
 * Sets up a race when the scene loads. It spawns the player's chosen car and 17 AI cars, gives
 * each car an engine torque, and switches hazard groups on or off by challenge number. Awake reads
 * the selected car from VariablesGlobales, spawns the player at a marker and sets its torque. It
 * then spawns and tags the AI cars and applies the challenge settings. Start later gives every AI
 * car a torque that grows with its index and the challenge number. ArrayPlayersIA is filled in
 * Awake and read by Start and PersecucionActivada, so the spawn loop has to run before either of
 * them.
 */
using UnityEngine;

public class ConfiguradorPartida : MonoBehaviour
{	
		private GameObject Player;
		/// <summary>
		/// Scene marker whose position and rotation the player car copies when it is spawned.
		/// </summary>
		public GameObject PuntoInstanciarPlayer;
		private int NumeroCocheSeleccionado;		
		
		/// <summary>
		/// This and the next two objects are hazard groups that stay active unless the challenge
		/// turns them off with SetActive(false).
		/// </summary>
		public GameObject PuntosInstanciarBombas;	
		public GameObject Barriles;	
		public GameObject Aceite;	
	
		private float EngineTorquePlayer;
		
		/// <summary>
		/// Holds the 17 spawned AI cars, in the same order as their spawn markers.
		/// </summary>
		private GameObject[] ArrayPlayersIA;		
		private GameObject PrefabPlayerIA;
		/// <summary>
		/// Needs at least 17 markers, because AI car i spawns at marker i.
		/// </summary>
		public GameObject[] ArrayPuntosInstanciarPlayers;

	
		public void Awake(){
			// This 0-based index picks both the player prefab and its torque.
			this.NumeroCocheSeleccionado = VariablesGlobales.CocheSeleccionado;
			// One prefab is shared by every AI car.
			this.PrefabPlayerIA = (GameObject)Resources.Load("Coches/IA/PlayerCarIA");
			this.ArrayPlayersIA = new GameObject[17];
			
			// Resource names are 1-based, so selection 0 loads "Coches/Player/PlayerCar_1".
			this.Player = (GameObject)Instantiate(Resources.Load("Coches/Player/PlayerCar_"+(this.NumeroCocheSeleccionado+1)),
				this.PuntoInstanciarPlayer.transform.position,this.PuntoInstanciarPlayer.transform.rotation);
			// Must come after the Instantiate above, because it writes into the spawned car's
			// PlayerCar_Script.
			this.AjustarEngineTorque();
			for(int i=0 ; i<ArrayPlayersIA.Length ; i++){
				this.ArrayPlayersIA[i] = (GameObject)Instantiate(this.PrefabPlayerIA,this.ArrayPuntosInstanciarPlayers[i].transform.position,this.ArrayPuntosInstanciarPlayers[i].transform.rotation);			
				// Tags run from "Player2" for index 0 to "Player18" for index 16, and each one
				// must exist in the project's tag list.
				if(i<17)this.ArrayPlayersIA[i].gameObject.tag = "Player"+(i+2);
			}
			// Runs after the spawn loop because PersecucionActivada indexes ArrayPlayersIA.
			this.InstanciarSegunDesafio();
		}

		/// <summary>
		/// The base torque rises by 10 per index up to 320 at index 11, then by 5 per index up to
		/// 345 at index 16, and twice the challenge number is added on top. For example, challenge
		/// 4 at index 12 gives 8 + 325 = 333. Start runs after every Awake, so all 17 cars already
		/// exist here.
		/// </summary>
		void Start (){
			((AICar_Script)this.ArrayPlayersIA[0].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 210f;
			((AICar_Script)this.ArrayPlayersIA[1].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 220f;
			((AICar_Script)this.ArrayPlayersIA[2].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 230f;
			((AICar_Script)this.ArrayPlayersIA[3].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 240f;
			((AICar_Script)this.ArrayPlayersIA[4].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 250f;
			((AICar_Script)this.ArrayPlayersIA[5].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 260f;
			((AICar_Script)this.ArrayPlayersIA[6].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 270f;
			((AICar_Script)this.ArrayPlayersIA[7].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 280f;
			((AICar_Script)this.ArrayPlayersIA[8].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 290f;
			((AICar_Script)this.ArrayPlayersIA[9].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 300f;
			((AICar_Script)this.ArrayPlayersIA[10].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 310f;
			((AICar_Script)this.ArrayPlayersIA[11].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 320f;
			((AICar_Script)this.ArrayPlayersIA[12].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 325f;
			((AICar_Script)this.ArrayPlayersIA[13].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 330f;
			((AICar_Script)this.ArrayPlayersIA[14].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 335f;
			((AICar_Script)this.ArrayPlayersIA[15].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 340f;
			((AICar_Script)this.ArrayPlayersIA[16].GetComponent(typeof(AICar_Script))).EngineTorque = VariablesGlobales.Desafio*2 + 345f;		
		}		

		/// <summary>
		/// Maps the selected car to a torque: 250 plus 10 per index up to 360 at car 11, then 5 per
		/// index up to 400 at car 19. For example, car 13 gets 370. For any other value the field
		/// keeps its previous value, which is 0 on the first call.
		/// </summary>
		public void AjustarEngineTorque(){
			if(this.NumeroCocheSeleccionado==0){
				this.EngineTorquePlayer = 250f;
			}else if(this.NumeroCocheSeleccionado==1){
				this.EngineTorquePlayer = 260f;
			}else if(this.NumeroCocheSeleccionado==2){
				this.EngineTorquePlayer = 270f;
			}else if(this.NumeroCocheSeleccionado==3){
				this.EngineTorquePlayer = 280f;
			}else if(this.NumeroCocheSeleccionado==4){
				this.EngineTorquePlayer = 290f;
			}else if(this.NumeroCocheSeleccionado==5){
				this.EngineTorquePlayer = 300f;
			}else if(this.NumeroCocheSeleccionado==6){
				this.EngineTorquePlayer = 310f;
			}else if(this.NumeroCocheSeleccionado==7){
				this.EngineTorquePlayer = 320f;
			}else if(this.NumeroCocheSeleccionado==8){
				this.EngineTorquePlayer = 330f;
			}else if(this.NumeroCocheSeleccionado==9){
				this.EngineTorquePlayer = 340f;
			}else if(this.NumeroCocheSeleccionado==10){
				this.EngineTorquePlayer = 350f;
			}else if(this.NumeroCocheSeleccionado==11){
				this.EngineTorquePlayer = 360f;
			}else if(this.NumeroCocheSeleccionado==12){
				this.EngineTorquePlayer = 365f;
			}else if(this.NumeroCocheSeleccionado==13){
				this.EngineTorquePlayer = 370f;
			}else if(this.NumeroCocheSeleccionado==14){
				this.EngineTorquePlayer = 375f;
			}else if(this.NumeroCocheSeleccionado==15){
				this.EngineTorquePlayer = 380f;
			}else if(this.NumeroCocheSeleccionado==16){
				this.EngineTorquePlayer = 385f;
			}else if(this.NumeroCocheSeleccionado==17){
				this.EngineTorquePlayer = 390f;
			}else if(this.NumeroCocheSeleccionado==18){
				this.EngineTorquePlayer = 395f;
			}else if(this.NumeroCocheSeleccionado==19){
				this.EngineTorquePlayer = 400f;
			}	
			((PlayerCar_Script)this.Player.GetComponent(typeof(PlayerCar_Script))).EngineTorque = this.EngineTorquePlayer;
		}
		
		/// <summary>
		/// Each challenge turns off some of the three hazard groups (drone bomb points, oil,
		/// barrels) and makes the first 0, 3 or 6 AI cars chase the player. For example, challenge
		/// 2 turns off all three hazards, and AI cars 0 to 2 chase.
		/// </summary>
		public void InstanciarSegunDesafio(){		
				
			if(VariablesGlobales.Desafio==1){
				this.DroneDesactivado();
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==2){
				this.DroneDesactivado();
				this.ManchasAceiteDesactivadas();
				this.BarrilesDesActivados();
				this.PersecucionActivada(3);
			}else if(VariablesGlobales.Desafio==3){
				this.ManchasAceiteDesactivadas();
				this.BarrilesDesActivados();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==4){
				this.DroneDesactivado();
				this.BarrilesDesActivados();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==5){
				this.DroneDesactivado();
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==6){
				this.DroneDesactivado();
				this.ManchasAceiteDesactivadas();
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==7){
				this.ManchasAceiteDesactivadas();
				this.BarrilesDesActivados();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==8){
				this.DroneDesactivado();
				this.BarrilesDesActivados();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==9){
				this.DroneDesactivado();
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==10){
				this.DroneDesactivado();
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==11){
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==12){
				this.BarrilesDesActivados();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==13){
				this.ManchasAceiteDesactivadas();
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==14){
				this.DroneDesactivado();
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==15){
				this.DroneDesactivado();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==16){
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==17){
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==18){
				this.DroneDesactivado();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==19){
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==20){
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==21){
				this.ManchasAceiteDesactivadas();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==22){
				this.DroneDesactivado();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==23){
				this.PersecucionActivada(0);
			}else if(VariablesGlobales.Desafio==24){		
				this.BarrilesDesActivados();
				this.PersecucionActivada(6);
			}else if(VariablesGlobales.Desafio==25 ||VariablesGlobales.Desafio==26||VariablesGlobales.Desafio==27||VariablesGlobales.Desafio==28||VariablesGlobales.Desafio==29||VariablesGlobales.Desafio==30||VariablesGlobales.Desafio==31||VariablesGlobales.Desafio==32 ){		
				this.PersecucionActivada(6);
			}			
		}
		
		public void ManchasAceiteDesactivadas(){
			// Hides the whole oil group, along with any children it has.
			this.Aceite.SetActive(false);
		}
		
		public void BarrilesDesActivados(){
			this.Barriles.SetActive(false);
		}
		
		public void DroneDesactivado(){
			// Turning off the bomb spawn points is what removes the drone hazard.
			this.PuntosInstanciarBombas.SetActive(false);	
		}	
		
		/// <summary>
		/// Sets PerseguirPlayer on AI cars 0 to n-1. n must not exceed 17, and n = 0 does nothing.
		/// It only ever sets the flag to true.
		/// </summary>
		public void PersecucionActivada(int n){
			for(int i=0 ; i<n; i++){
				((AICar_Script)this.ArrayPlayersIA[i].GetComponent(typeof(AICar_Script))).PerseguirPlayer = true;
			}							
		}		
}
