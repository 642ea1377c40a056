using System;
using UnityEngine;

/// <summary>
/// One point of the closed chain the computer cars follow; each knows the next.
/// </summary>
[Serializable]
public class DirectionalWaypoint : MonoBehaviour
{
	public DirectionalWaypoint next;

	/// <summary>
	/// Distance on the ground, so the height of the car does not count.
	/// </summary>
	public virtual float CalculateDistance(Vector3 position)
	{
		Vector3 diferencia = transform.position - position;
		diferencia.y = 0;
		return diferencia.magnitude;
	}

	/// <summary>
	/// Hands over the next waypoint once the position is within minDistance of this one.
	/// </summary>
	public virtual DirectionalWaypoint CalculateTargetPosition(Vector3 position, float minDistance)
	{
		if (CalculateDistance(position) < minDistance)
		{
			return next;
		}
		return this;
	}
}
