/*
 * Holds settings and progress values as plain public ints, plus an isdemo flag that starts true.
 * [System.Serializable] lets Unity serialize the class as a whole. The 36 numbered fields l000 to
 * l035 are separate ints that all start at 0.
 */
using UnityEngine;

[System.Serializable]
public class Variables {
	public int sound = 0;
	public int grid = 0;
	public int pieces = 0;
	public int wardrobe = 0;
	public int lastLevel = 0;
	public int l000 = 0;
	public int l001 = 0;
	public int l002 = 0;
	public int l003 = 0;
	public int l004 = 0;
	public int l005 = 0;
	public int l006 = 0;
	public int l007 = 0;
	public int l008 = 0;
	public int l009 = 0;
	public int l010 = 0;
	public int l011 = 0;
	public int l012 = 0;
	public int l013 = 0;
	public int l014 = 0;
	public int l015 = 0;
	public int l016 = 0;
	public int l017 = 0;
	public int l018 = 0;
	public int l019 = 0;
	public int l020 = 0;
	public int l021 = 0;
	public int l022 = 0;
	public int l023 = 0;
	public int l024 = 0;
	public int l025 = 0;
	public int l026 = 0;
	public int l027 = 0;
	public int l028 = 0;
	public int l029 = 0;
	public int l030 = 0;
	public int l031 = 0;
	public int l032 = 0;
	public int l033 = 0;
	public int l034 = 0;
	public int l035 = 0;
	public bool isdemo = true;
}
