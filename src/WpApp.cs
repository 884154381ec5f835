/*
 * Plain shared values: the price of one shared instance, and static hunt and brick.
 */
using UnityEngine;

public class WpApp
{
	public static WpApp I = new WpApp();

	public int price;

	public static int hunt;

	public static int brick;
}
