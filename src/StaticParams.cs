/*
 * Global sound switch that both audio controllers read before playing anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaticParams : MonoBehaviour { 


	public static bool isSound = true;


}
