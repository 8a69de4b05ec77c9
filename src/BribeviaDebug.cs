/*
 * Static logging methods shaped like Unity's Debug calls but with empty bodies, so any message or
 * exception passed here is discarded and nothing reaches the console.
 */
using UnityEngine;

public class BribeviaDebug : MonoBehaviour {
	public static void Log(object message){
	}
	public static void Log(object message, UnityEngine.Object context){
	}
	public static void LogError(object message){
	}
	public static void LogError(object message, UnityEngine.Object context){
	}
	public static void LogException(System.Exception exception){
	}
	public static void LogError(System.Exception exception, UnityEngine.Object context){
	}
	public static void LogWarning(object message){
	}
	public static void LogWarning(object message, UnityEngine.Object context){
	}	
	public static void print(object message){
	}
}
