/*
 * Wraps a set of integer choices; the params array is stored directly.
 */
using UnityEngine;

public class IntOptions {

	public int[] Options;

	public IntOptions(params int[] options)
	{
		Options = options;

	}
}
