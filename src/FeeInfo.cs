/*
 * Four static integers shared program-wide; the C_ fields start at the language default of zero.
 */
using UnityEngine;


public class FeeInfo
{
	public static int C_SCOUT;
	public static int C_CUSTOM;
	public static int C_MARKET;

	public static int M_SCOUT	= 0;
}
