/*
 * Holds one trophy's numeric id for the trophy panel.
 */
using System;

[Serializable]
public class TrophyInstance
{
	public int id;
	
	public TrophyInstance( int id )
	{
		this.id = id;
	}
}
