/*
 * Three minimal types: a plain class holding a Name, a component holding one string, and an empty
 * List subclass.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyClass_
{
	public string Name;
	
	public MyClass_()
	{

	}
}

public class MyClass_2 : MonoBehaviour
{
	public string cale;
}

public class MyClass_3<T> : List<T>
{
	public MyClass_3()
	{
	}
}
