/*
 * Enumerates the control schemes: simple is numbered 1, so touch is 2.
 */
using UnityEngine;


public enum ControlMode{
	
	
	
	simple=1, 
	touch
	
	
}
