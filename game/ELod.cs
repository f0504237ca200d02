using System;
using System.Reflection;
using UnityEngine;

[Serializable]
[Obfuscation(Exclude = true)]
public enum ELod
{
	LOD_NONE = -1,
	//high
	LOD_0 = 0,
	//middle
	LOD_1 = 1,
	//low
	LOD_2 = 2,
	//very low
	LOD_3 = 3
}
