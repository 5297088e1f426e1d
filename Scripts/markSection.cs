using UnityEngine;

[System.Serializable]
public class markSection
{
	//The actual world position of the section
	public Vector3 pos; 
	//The normal of this position
	public Vector3 normal;
	public Vector4 tangent;
	//Positions of the quad verts
	public Vector3 posl; 
	public Vector3 posr;
	
	/// <summary>
	/// Intensity and lastIndex are not set in the constructor and keep the default of 0.
	/// </summary>
	public float intensity;
	//The index to the previous section
	public int lastIndex;
	
	public markSection()
	{
		pos = Vector3.zero;
		normal = Vector3.zero;
		tangent = Vector4.zero;
		posl = Vector3.zero; 
		posr = Vector3.zero;
	}			
}
