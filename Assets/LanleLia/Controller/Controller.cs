/*
 * Holds one controller slot's id, its gamepad id and a connected flag, with ToString formatting
 * all three.
 */
using UnityEngine;
using LanleLia.Save;

namespace LanleLia.Controller
{
	public class Controller
	{
		public uint controllerID;
		public ulong gamepadID;

		public bool connected;

		public override string ToString() {
			return "contrID " + controllerID + " -  gamID " + gamepadID + " -  isCon " + connected; 		
		}
	}
}
