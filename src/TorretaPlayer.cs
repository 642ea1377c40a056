/*
 * Aims the player turret with the joystick. Horizontal input builds up yaw, limited to ±60
 * degrees, and vertical input builds up pitch, limited to ±30. While the stick is moved, the two
 * crosshair images spin at rates proportional to those angles.
 */
using UnityEngine;

[System.Serializable] public class TorretaPlayer : MonoBehaviour
{
	//PROPIABLES PUBLICAS
	public int Speed =  1;
	//-------
	
	//PROPIABLES PRIVADAS
	private Joystick JoystickControl;
	private GUITexture FondoJoystickControl;
	public bool ActivarJoystick;
	private int xRot;
	private float EjeX;
	private float EjeY;
	//-------
	public GameObject Mirilla_1;
	public GameObject Mirilla_2;
	private RaycastHit hit;
	//--------
	
	public virtual void Awake ()
	{
		if(ActivarJoystick)
		{
		// The joystick is looked up only when ActivarJoystick is set; without it Update aims
		// nothing.
		JoystickControl = (Joystick)GameObject.Find("ObjetoJoystick").GetComponent("Joystick");
		FondoJoystickControl = (GUITexture)GameObject.Find("FondoJoystick").GetComponent(typeof(GUITexture));
		}
	}
	
	public virtual void Update ()
	{
		if(JoystickControl != null && (Mathf.Abs(JoystickControl.position.y) > 0 || Mathf.Abs(JoystickControl.position.x)>0))
		{
			// With Speed 100 and a deflection of 1, the angle changes by 50 degrees per second.
			EjeX += JoystickControl.position.y * Speed * Time.deltaTime * 0.5f;
			EjeY += JoystickControl.position.x * Speed * Time.deltaTime * 0.5f;
	
		EjeY = Mathf.Clamp(EjeY,-60,60);
		EjeX = Mathf.Clamp(EjeX,-30,30);

		
		if(EjeY >60)
		EjeY =60;
		if(EjeY < -60)
		EjeY =-60;
		if(EjeX > 30)
		EjeX =30;
		if(EjeX < -30)
		EjeX =-30;

		// Pitch is negated, so positive stick input tilts the turret upward.
		transform.localRotation = Quaternion.Euler(-EjeX,EjeY,0);
		
		// At EjeY 60 the first crosshair turns 300 degrees per second, and it stops turning when
		// the angle is zero.
		Mirilla_1.transform.Rotate(Vector3.forward * EjeY * 5 * Time.deltaTime);
		Mirilla_2.transform.Rotate(Vector3.forward * EjeX * 5 * Time.deltaTime);

		}
	}
}
