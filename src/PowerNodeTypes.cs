/*
 * Internal enum of three power node types; Normal is zero.
 */
using UnityEngine;

internal enum PowerNodeTypes
{
	Normal, Super, Mega
}
