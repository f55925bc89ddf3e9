/*
 * Base for obstacle movers: subclasses override the empty WakeUp, UpdateSelf and Hibernate hooks.
 */
using System;
using UnityEngine;

[Serializable]
public class BaseMover : MonoBehaviour
{
	public bool blownUp;

	public BaseMover()
	{
	}

	public virtual void WakeUp()
	{
	}

	public virtual void Hibernate()
	{
	}

	public virtual void UpdateSelf()
	{
	}

	/// <summary>
	/// With difficulty 4, dir 0 gives startpos plus or minus up to 10; a nonzero dir gives an
	/// offset from 0 to 10 times dir.
	/// </summary>
	public virtual float getVL(float startpos, float dir)
	{
		return (dir != 0f) ? (startpos + UnityEngine.Random.value * getDifficulty() * dir * 2.5f) : (startpos + (UnityEngine.Random.value - 0.5f) * getDifficulty() * 5f);
	}

	public virtual int getDifficulty()
	{
		return 4;
	}

	public virtual void Main()
	{
	}
}
