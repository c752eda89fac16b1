using UnityEngine;

/// <summary>
/// A value type holding an id, a value and a position, readable by index 0, 1 or 2 as objects; any
/// other index gives null.
/// </summary>
public struct Waypos{
	
	public string Id;
	public int Value;
	public Vector3 wPos;
	
	public Waypos( string id, int val, Vector3 pos)
	{
		Id = id;
		Value = val;
		wPos = pos;
	}
	
	public object this[ int i ]
	{
		get {
			switch(i){
			case 0: return Id;
				
			case 1: return Value;
				
			case 2: return wPos;
				
			default: return null;
			}
		}
	}
}
